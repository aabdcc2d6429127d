/*
 * Checks that both permission entities return the flag matching each List value. It also checks
 * that functionality-group labels come from CoreResource for known ids and from a stored name
 * otherwise.
 */
using System;
using System.Linq;
using ObdeTro.Core;
using ObdeTro.Core.Entity;
using Xunit;

namespace ObdeTro.Tests.Core
{
    // Job 7: permissions and functionality group labels.
    public class PermissionTests
    {
        // Select, Insert, Update, Delete in enum order
        static bool[] All(Func<int, bool> get) => Enumerable.Range(0, 4).Select(get).ToArray();

        [Fact]
        public void GetPermission_ReadsTheAskedFlag()
        {
            // The two overlapping flag sets expect a different pattern at each position, so
            // reading a neighbouring flag would fail at least one assert.
            var selectInsert = new FunctionalityPermissionEntity { CanSelect = true, CanInsert = true };
            var insertUpdate = new FunctionalityPermissionEntity { CanInsert = true, CanUpdate = true };
            Assert.Equal(new[] { true, true, false, false }, All(i => selectInsert.GetPermission((FunctionalityPermissionEntity.List)i)));
            Assert.Equal(new[] { false, true, true, false }, All(i => insertUpdate.GetPermission((FunctionalityPermissionEntity.List)i)));

            var defSelectInsert = new FunctionalityPermissionDefaultEntity { CanSelect = true, CanInsert = true };
            var defInsertUpdate = new FunctionalityPermissionDefaultEntity { CanInsert = true, CanUpdate = true };
            Assert.Equal(new[] { true, true, false, false }, All(i => defSelectInsert.GetPermission((FunctionalityPermissionDefaultEntity.List)i)));
            Assert.Equal(new[] { false, true, true, false }, All(i => defInsertUpdate.GetPermission((FunctionalityPermissionDefaultEntity.List)i)));
        }

        [Fact]
        public void FunctionalityGroup_LabelsOrTheOriginalName()
        {
            // Group 4 has a resource label. Group 9 has none and falls back to
            // FunctionalityGroupOriginal.
            var known = new FunctionalityPermissionDefaultEntity { FunctionalityGroupID = 4 };
            var other = new FunctionalityPermissionDefaultEntity { FunctionalityGroupID = 9 };
            other.ExtendedColumn.FunctionalityGroupOriginal = "Auditor";
            Assert.Equal(CoreResource.lblGestor, known.FunctionalityGroup);
            Assert.Equal("Auditor", other.FunctionalityGroup);

            // UserEntity.Columns labels id 2 the same way and falls back to FunctionalityGroupName
            // for other ids.
            Assert.Equal(CoreResource.lblAdministradorEmpresa, new UserEntity.Columns { FunctionalityGroupID = 2 }.FunctionalityGroupTranslate);
            Assert.Equal("Auditor", new UserEntity.Columns { FunctionalityGroupID = 9, FunctionalityGroupName = "Auditor" }.FunctionalityGroupTranslate);
        }
    }
}
