using ObdeTro.Core.Caller.Base;
using ObdeTro.Core.Entity;
using ObdeTro.Core.PerfInterface;
using RestSharp;
using System;
using System.Collections.Generic;

namespace ObdeTro.Core.Caller
{
    public partial class ManagementServiceCaller : BaseServiceCaller, IDisposable
    {
        public ReturnObject<ReportSiteDetailedEntity> ReportSiteDetailedGet(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportSiteDetailedEntity>>((x => x.ReportSiteDetailedGet(ettReportFilter)));
        }

        # region Journey

        public ReturnObject<JourneyEntity> JourneyRemoveBlockMachine(JourneyEntity ett)
        {
            var x = new RestRequest($"{"api/journey/RemoveBlockMachine"}", Method.POST);
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(x, "POST"));
        }

        public ReturnObject<JourneyEntity> JourneyRemoveBlockMachineTemporary(JourneyEntity ett)
        {
            var x = new RestRequest($"{"api/journey/RemoveBlockMachineTemporary"}", Method.POST);
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(x, "POST"));
        }

        public ReturnObject<JourneyEntity> JourneyRemoveAmountRest(JourneyEntity ett)
        {
            var x = new RestRequest($"{"api/journey/RemoveAmountRest"}", Method.POST);
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(x, "POST"));
        }
        
        public ReturnObject<JourneyEntity> JourneyMassiveCreate(List<JourneyEntity> list)
        {
            var x = new RestRequest($"{"api/journey/MassiveCreate"}", Method.POST);
            x.AddParameter(GetParam(list));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(x, "POST"));
        }

        public ReturnObject<JourneyEntity> JourneyMassiveCreateException(JourneyEntity ett)
        {
            var x = new RestRequest($"{"api/journey/MassiveCreateException"}", Method.POST);
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(x, "POST"));
        }

        public ReturnObject<JourneyEntity> JourneyMassiveCreateExceptionDynamic(JourneyEntity ett)
        {
            var x = new RestRequest($"{"api/journey/MassiveCreateExceptionDynamic"}", Method.POST);
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(x, "POST"));
        }
        
        public ReturnObject<JourneyEntity> JourneyUpdate(List<JourneyEntity> list)
        {
            try { 
            var x = new RestRequest($"{"api/journey/update"}", Method.PUT);
            x.AddParameter(GetParam(list));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(x, "PUT"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        } 
        
        public ReturnObject<JourneyEntity> JourneyDelete(JourneyEntity item)
        {
            try { 
            var x = new RestRequest($"{"api/journey/DeleteJourney"}", Method.DELETE);
            x.AddParameter(GetParam(item));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(x, "DELETE"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        }

        public ReturnObject<JourneyEntity> JourneyUpdateMassive(List<JourneyEntity> list)
        {
            try { 
            var x = new RestRequest($"{"api/journey/updateMassive"}", Method.PUT);
            x.AddParameter(GetParam(list));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(x, "PUT"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        }

        public ReturnObject<JourneyEntity> JourneyUpdateException(List<JourneyEntity> ett)
        {
            try { 
            var x = new RestRequest($"{"api/journey/UpdateException"}", Method.PUT);
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(x, "PUT"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        }
        public ReturnObject<JourneyEntity> JourneyGetByClientUser(JourneyEntity ett)
        {
            try { 
            var x = new RestRequest($"{"api/journey/GetByClientUser"}");
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(x, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        }

        public ReturnObject<JourneyEntity> JourneyGetFilteredList(JourneyEntity ett)
        {
            try { 
            var x = new RestRequest($"{"api/journey/GetFilteredList"}");
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(x, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        }

        public ReturnObject<JourneyEntity> JourneyGetFilteredListComplete(JourneyEntity ett)
        {
            try { 
            var x = new RestRequest($"{"api/journey/GetFilteredListComplete"}");
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(x, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        }
        
        public ReturnObject<JourneyEntity> JourneyGetByID(JourneyEntity ett)
        {
            try { 
            var x = new RestRequest($"{"api/journey/GetByID"}");
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(x, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        }

        public ReturnObject<JourneyEntity> JourneyGetByDate(JourneyEntity ett)
        {
            try { 
            var x = new RestRequest($"{"api/journey/GetByDate"}");
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(x, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        }
        
        public ReturnObject<JourneyEntity.JourneyType> JourneyGetType()
        {
            try
            {
                var x = new RestRequest($"{"api/journey"}");
                return TrataRetorno<JourneyEntity.JourneyType>(restClient.ExecuteAsGet<ReturnObject<JourneyEntity.JourneyType>>(x, "GET"));
            }
            catch (Exception e)
            {
                var ret = new ReturnObject<JourneyEntity.JourneyType>();
                ret.AddException(e);
                return ret;
            }
        }
        
        public ReturnObject<JourneyEntity.JourneyPreview> JourneyPreviewGet(JourneyEntity.JourneyPreview ett)
        {
            try { 
            var x = new RestRequest($"{"api/journey/GetJourneyPreview"}");
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity.JourneyPreview>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity.JourneyPreview>>(x, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity.JourneyPreview>();
                ret.AddException(e);
                return ret;
            }
        }

        public ReturnObject<JourneyEntity.JourneyPreview> JourneyPreviewReportGet(JourneyEntity.JourneyPreview ett)
        {
            try { 
            var x = new RestRequest($"{"api/journey/GetJourneyPreviewReport"}");
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity.JourneyPreview>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity.JourneyPreview>>(x, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity.JourneyPreview>();
                ret.AddException(e);
                return ret;
            }
        }

        # region JourneyLockHistory

        public ReturnObject<JourneyEntriesEntity> JourneyEntriesInsert(JourneyEntriesEntity ett)
        {
            try { 
            var x = new RestRequest($"{"api/journey/InsertJourneyEntries"}");
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntriesEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntriesEntity>>(x, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntriesEntity>();
                ret.AddException(e);
                return ret;
            }
        }

        public ReturnObject<JourneyEntriesEntity> JourneyEntriesUpdate(List<JourneyEntriesEntity> list)
        {
            try { 
            var x = new RestRequest($"{"api/journey/UpdateJourneyEntries"}", Method.PUT);
            x.AddParameter(GetParam(list));
            return TrataRetorno<JourneyEntriesEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntriesEntity>>(x, "PUT"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntriesEntity>();
                ret.AddException(e);
                return ret;
            }
        }
        
        public ReturnObject<JourneyEntriesEntity> JourneyEntriesGetById(JourneyEntriesEntity ett)
        {
            try { 
            var x = new RestRequest($"{"api/journey/GetByIdJourneyEntries"}");
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntriesEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntriesEntity>>(x, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntriesEntity>();
                ret.AddException(e);
                return ret;
            }
        }

        public ReturnObject<JourneyEntriesEntity> JourneyEntriesGetFilteredList(JourneyEntriesEntity ett)
        {
            try { 
            var x = new RestRequest($"{"api/journey/GetFilteredListJourneyEntries"}");
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntriesEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntriesEntity>>(x, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntriesEntity>();
                ret.AddException(e);
                return ret;
            }
        }

        public ReturnObject<JourneyEntity.JourneyException> JourneyGetFilteredListJourneyException(JourneyEntriesEntity ett)
        {
            try { 
            var x = new RestRequest($"{"api/journey/GetFilteredListJourneyException"}");
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity.JourneyException>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity.JourneyException>>(x, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity.JourneyException>();
                ret.AddException(e);
                return ret;
            }
        }

        public ReturnObject<JourneyEntity.JourneyVacation> JourneyGetFilteredListJourneyVacation(JourneyEntriesEntity ett)
        {
            try { 
            var x = new RestRequest($"{"api/journey/GetFilteredListJourneyVacation"}");
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity.JourneyVacation>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity.JourneyVacation>>(x, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity.JourneyVacation>();
                ret.AddException(e);
                return ret;
            }
        }
        
        public ReturnObject<JourneyEntity.JourneyDayOff> JourneyGetFilteredListJourneyDayOff(JourneyEntriesEntity ett)
        {
            try { 
            var x = new RestRequest($"{"api/journey/GetFilteredListJourneyDayOff"}");
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity.JourneyDayOff>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity.JourneyDayOff>>(x, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity.JourneyDayOff>();
                ret.AddException(e);
                return ret;
            }
        }

        public ReturnObject<JourneyLockHistory> JourneyGetFilteredListJourneyLockHistory(JourneyEntriesEntity ett)
        {
            try { 
            var x = new RestRequest($"{"api/journey/GetFilteredListJourneyLockHistory"}");
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyLockHistory>(restClient.ExecuteAsPost<ReturnObject<JourneyLockHistory>>(x, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyLockHistory>();
                ret.AddException(e);
                return ret;
            }
        }

        #endregion JourneyLockHistory
        
        public ReturnObject<JourneyEntity> JourneyGetDefault(JourneyEntity ett)
        {
            try { 
            var x = new RestRequest($"{"api/journey/GetDefaultJourney"}");
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(x, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        }
        
        public ReturnObject<JourneyEntity.JourneyExceptionRequest> JourneyExceptionRequestUpdateUser(JourneyEntity.JourneyExceptionRequest ett)
        {
            try { 
                var x = new RestRequest($"{"api/journey/UpdateUserJourneyExceptionRequest"}", Method.PUT);
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity.JourneyExceptionRequest>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity.JourneyExceptionRequest>>(x, "PUT"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity.JourneyExceptionRequest>();
                ret.AddException(e);
                return ret;
            }
        }

        public ReturnObject<JourneyEntity.JourneyExceptionRequest> JourneyExceptionRequestUpdateApprover(JourneyEntity.JourneyExceptionRequest ett)
        {
            try { 
                var x = new RestRequest($"{"api/journey/UpdateApproverJourneyExceptionRequest"}", Method.PUT);
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity.JourneyExceptionRequest>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity.JourneyExceptionRequest>>(x, "PUT"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity.JourneyExceptionRequest>();
                ret.AddException(e);
                return ret;
            }
        }
        
        public ReturnObject<JourneyEntity.JourneyExceptionRequest> JourneyExceptionRequestGetFilteredList(JourneyEntity.JourneyExceptionRequest ett)
        {
            try { 
            var x = new RestRequest($"{"api/journey/GetFilteredListJourneyExceptionRequest"}");
            x.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity.JourneyExceptionRequest>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity.JourneyExceptionRequest>>(x, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity.JourneyExceptionRequest>();
                ret.AddException(e);
                return ret;
            }
        }
        #endregion Journey



        public ReturnObject<ProcessMapEntity> ProcessMapsPreProcessedGet(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ProcessMapEntity>>((x => x.ProcessMapsPreProcessedGet(ettReportFilter)), 30);
        }

        public ReturnObject<ProcessMapEntity> ProcessMapsPreProcessedEmployeeGet(ReportFilterEntity ett)
        {
            try
            {
                var x = new RestRequest($"{"api/report/ProcessMapsPreProcessedEmployeeGet"}");

                x.AddParameter(GetParam(ett));
                return TrataRetorno<ProcessMapEntity>(restClient.ExecuteAsPost<ReturnObject<ProcessMapEntity>>(x, "POST"));
            }
            catch (Exception e)
            {
                var ret = new ReturnObject<ProcessMapEntity>();
                ret.AddException(e);
                return ret;
            }
        }
    }
}
