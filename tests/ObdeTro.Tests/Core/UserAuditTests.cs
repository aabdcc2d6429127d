/*
 * Checks the Information text that UserAuditEntity builds without an HTTP request. An insert
 * stores the after object as JSON and a delete stores the before object. An update stores a JSON
 * string listing the changed members as old -> new.
 */
using System;
using Newtonsoft.Json;
using ObdeTro.Core.Entity;
using Xunit;
using Action = ObdeTro.Core.Entity.UserAuditEntity.ActionType;

namespace ObdeTro.Tests.Core
{
    // Job 3: the change audit (insert, update diff, delete), outside ASP.NET.
    public class UserAuditTests
    {
        static FunctionalityPermissionEntity Perm(bool canUpdate, string userName)
        {
            var p = new FunctionalityPermissionEntity { FunctionalityID = 4, ClientID = 3, CanSelect = true, CanUpdate = canUpdate };
            p.ExtendedColumn.UserName = userName;
            return p;
        }

        [Fact]
        public void Audit_InsertUpdateDelete()
        {
            var before = Perm(false, "ana");
            var after = Perm(true, "bia");
            string nl = Environment.NewLine;

            var insert = new UserAuditEntity(1, 3, "perm.aspx", Action.Insert, before, after);
            var update = new UserAuditEntity(1, 3, "perm.aspx", Action.Update, before, after);
            var delete = new UserAuditEntity(1, 3, "perm.aspx", Action.Delete, before, after);

            // Members at their default, such as false flags, are left out of the JSON, so
            // CanUpdate appears only in the insert.
            Assert.Equal("{\"FunctionalityID\":4,\"CanSelect\":true,\"CanUpdate\":true,\"ClientID\":3,\"ExtendedFilter\":{},\"ExtendedColumn\":{\"UserName\":\"bia\"}}", insert.Information);
            // ClientID is listed with a single value though it does not change. The nested Columns
            // type is named with a + as in its runtime type name.
            Assert.Equal(JsonConvert.SerializeObject(
                "FunctionalityPermissionEntity.CanUpdate: False -> True." + nl +
                "FunctionalityPermissionEntity.ClientID: 3." + nl +
                "FunctionalityPermissionEntity+Columns.UserName: ana -> bia." + nl), update.Information);
            Assert.Equal("{\"FunctionalityID\":4,\"CanSelect\":true,\"ClientID\":3,\"ExtendedFilter\":{},\"ExtendedColumn\":{\"UserName\":\"ana\"}}", delete.Information);
            Assert.Null(update.AddrIP); // no HttpContext: nothing captured, nothing thrown
        }
    }
}
