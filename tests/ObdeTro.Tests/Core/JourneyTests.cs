/*
 * Tests the working-schedule arithmetic of JourneyEntity and of the client's default journey. It
 * covers daily hours for fixed, overnight, flexible and previewed days, and the shift start and
 * stop taken from the day previews. It also covers whether a shift is in progress, lunch control,
 * the id-to-name round trip of journey types, per-date exceptions and the empty schedule. Days are
 * built relative to today, so no test depends on the run date.
 */
using System;
using ObdeTro.Core.Entity;
using Xunit;
using Preview = ObdeTro.Core.Entity.JourneyEntity.JourneyPreview;

namespace ObdeTro.Tests.Core
{
    // Job 1: work schedule maths (JourneyEntity, the client's default journey).
    public class JourneyTests
    {
        static TimeSpan H(double hours) => TimeSpan.FromHours(hours);

        /// <summary>
        /// Builds a preview for today plus offset days; in these tests a WorkDayHours of 0 marks a
        /// day off.
        /// </summary>
        static Preview Day(int offset, double start, double end, decimal hours) =>
            new Preview { WorkDay = DateTime.Today.AddDays(offset), StartTime = H(start), EndTime = H(end), WorkDayHours = hours };

        [Fact]
        public void WorkDayHours_FixedOvernightFlexibleAndPreview()
        {
            // 8 to 17 is 9 hours less a 60-minute lunch, giving 8.
            Assert.Equal(8.0, new JourneyEntity { StartTime = H(8), EndTime = H(17), AmountLunch = 60 }.WorkDayHours);
            // 22 to 6 wraps midnight: 8 hours less 30 minutes gives 7.5.
            Assert.Equal(7.5, new JourneyEntity { StartTime = H(22), EndTime = H(6), AmountLunch = 30 }.WorkDayHours);
            // A flexible schedule takes JourneyHours and ignores the 9-hour span.
            Assert.Equal(6.0, new JourneyEntity { FlexibleSchedule = true, JourneyHours = 6, StartTime = H(8), EndTime = H(17) }.WorkDayHours);

            var previewed = new JourneyEntity { StartTime = H(8), EndTime = H(17) };
            previewed.JourneyPreviews.Add(Day(0, 8, 12, 4));
            // Today's preview hours win: 4 rather than the 9-hour span.
            Assert.Equal(4.0, previewed.WorkDayHours);
            previewed.JourneyPreviews[0].WorkDayHours = 24; // a 24 h preview is ignored: the times count
            // The 9 is the entity's own 8 to 17 span with no lunch, not the preview's 8 to 12.
            Assert.Equal(9.0, previewed.WorkDayHours);
        }

        [Fact]
        public void CurrentAndNextStart_ComeFromTheDaysPreview()
        {
            var j = new JourneyEntity();
            j.JourneyPreviews.AddRange(new[] { Day(0, 8, 17, 0), Day(1, 0, 0, 0), Day(2, 9, 18, 8) });

            // Today's preview has 0 hours, so CurrentStart gives MinValue even though the preview
            // holds times 8 to 17.
            Assert.Equal(DateTime.MinValue, j.CurrentStart()); // today is a day off
            Assert.Equal(DateTime.Today.AddDays(2).AddHours(9), j.CurrentStart(DateTime.Today.AddDays(2)));
            Assert.Equal(DateTime.Today.AddDays(2).AddHours(18), j.CurrentStop(DateTime.Today.AddDays(2)));
            Assert.Equal(DateTime.Today.AddDays(2).AddHours(9), j.NextStart()); // skips today and tomorrow
        }

        // A 12-hour shift starting at `start`, with yesterday's and today's previews.
        static JourneyEntity Shift(DateTime start)
        {
            // For a start at 21:00, s is 21:00 and e is 09:00, so the shift crosses midnight.
            TimeSpan s = start.TimeOfDay, e = start.AddHours(12).TimeOfDay;
            var j = new JourneyEntity { StartTime = s, EndTime = e };
            j.JourneyPreviews.AddRange(new[] { Day(-1, s.TotalHours, e.TotalHours, 11), Day(0, s.TotalHours, e.TotalHours, 11) });
            return j;
        }

        [Fact]
        public void IsJorneyTime_ShiftsInProgressIncludingOvernight()
        {
            // Whatever the hour, at least one of the two shifts in progress runs over midnight.
            DateTime now = DateTime.Now;
            Assert.True(Shift(now.AddHours(-1)).IsJorneyTime());
            // Started 11 hours ago, the 12-hour shift still has one hour left.
            Assert.True(Shift(now.AddHours(-11)).IsJorneyTime());
            Assert.False(Shift(now.AddHours(-13)).IsJorneyTime()); // ended an hour ago
        }

        [Fact]
        public void HasLunchControl_FlexibleNeedsWarningAndAmount_FixedNeedsTimes()
        {
            // Flexible lunch: without LunchStartWarning the same journey has no lunch control.
            Assert.True(new JourneyEntity { FlexibleLunch = true, StartTime = H(8), EndTime = H(17), LunchStartWarning = 10, AmountLunch = 60 }.HasLunchControl());
            Assert.False(new JourneyEntity { FlexibleLunch = true, StartTime = H(8), EndTime = H(17), AmountLunch = 60 }.HasLunchControl());
            Assert.True(new JourneyEntity { LunchStartTime = H(12), LunchEndTime = H(13) }.HasLunchControl());
            // Fixed lunch: TimeSpan.MinValue counts as an unset lunch start.
            Assert.False(new JourneyEntity { LunchStartTime = TimeSpan.MinValue, LunchEndTime = H(13) }.HasLunchControl());
        }

        [Fact]
        public void JourneyTypeName_ParsesBackWithSetJourneyType()
        {
            // Each id from 1 to 6, turned into its name and parsed back, must give the same id.
            for (int id = 1; id <= 6; id++)
            {
                var parsed = new JourneyEntity();
                parsed.SetJourneyType(new JourneyEntity { JourneyTypeID = id }.JourneyTypeName);
                Assert.Equal(id, parsed.JourneyTypeID);
            }
            Assert.Equal("Plantão 12x36", new JourneyEntity { JourneyTypeID = (int)JourneyConstantsEntity.JOURNEY_12x36 }.JourneyTypeName);

            // An unknown name sets the id to JOURNEY_MO_FR, replacing the 3 set before.
            var unknown = new JourneyEntity { JourneyTypeID = 3 };
            unknown.SetJourneyType("Escala livre");
            Assert.Equal((int)JourneyConstantsEntity.JOURNEY_MO_FR, unknown.JourneyTypeID);
        }

        [Fact]
        public void ExceptionExtraHour_IsThatDaysException()
        {
            var columns = new JourneyEntity().ExtendedColumn;
            columns.Exceptions.Add(new JourneyEntity.JourneyException { Date = new DateTime(2024, 3, 8), ExtraHours = 1.5 });

            // Only the date is compared: 14:30 on the exception's day still gets 1.5, and the next
            // day gets 0.
            Assert.Equal(1.5, columns.ExceptionExtraHour(new DateTime(2024, 3, 8, 14, 30, 0)));
            Assert.Equal(0, columns.ExceptionExtraHour(new DateTime(2024, 3, 9)));
        }

        [Fact]
        public void ClientDefaultJourney_HoursAndDays()
        {
            var def = new ClientEntity.JourneyDefault { StartTime = H(8), EndTime = H(18), AmountLunch = 90 };
            def.SetDays(false, true, true, true, true, true, false);

            // 8 to 18 is 10 hours less 90 minutes, giving 8.5.
            Assert.Equal(8.5, def.WorkDayHours);
            // One character per SetDays argument, in order, with '1' for true.
            Assert.Equal("0111110", def.Days);
            Assert.Equal(5.0, new ClientEntity.JourneyDefault { FlexibleSchedule = true, JourneyHours = 5 }.WorkDayHours);
            // The specific-hour variant: 4.5 hours less 30 minutes gives a decimal 4.
            Assert.Equal(4m, new ClientEntity.JourneyDefault.JourneyDefaultSpecificHour { StartTime = H(9), EndTime = H(13.5), AmountLunch = 30 }.WorkDayHours);
        }

        [Fact]
        public void EmptySchedule_GivesNoHoursAndNoTimes()
        {
            var j = new JourneyEntity();

            Assert.Equal(0, j.WorkDayHours);
            Assert.Equal(DateTime.MinValue, j.CurrentStart());
            Assert.Equal(DateTime.MinValue, j.CurrentStop());
            Assert.Equal(DateTime.MinValue, j.NextStart());
            Assert.False(j.IsJorneyTime());
        }
    }
}
