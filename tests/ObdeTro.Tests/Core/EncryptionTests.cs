/*
 * Checks the encrypted personal-data members of the entities. An encrypted value set on a fresh
 * entity must decrypt to the plain value, and logins come back upper-cased. The same login gives
 * the same ciphertext across entity types. It also checks that JSON carries name and e-mail only
 * encrypted, that password encryption repeats exactly, and that null or empty input yields an
 * empty string.
 */
using Newtonsoft.Json;
using ObdeTro.Core.Entity;
using ObdeTro.Core.Entity.Base;
using Xunit;

namespace ObdeTro.Tests.Core
{
    // Job 4: encrypted personal data.
    public class EncryptionTests
    {
        [Fact]
        public void Employee_UpdateCryptAndCopy_CarryDataOnlyEncrypted()
        {
            var e = new ActivityEmployeeEntity { Login = "dom\\joe", Name = "Joe", Email = "joe@x.com" };
            _ = e.EncryptLogin + e.EncryptName + e.EncryptEmail + e.EncryptNameCore + e.EncryptEmailCore; // cached for the old values
            e.Login = "dom\\ann";
            e.Name = "Ann";
            e.Email = "ann@x.com";
            // The asserts below pass only if UpdateCrypt recomputes every encrypted value that was
            // read before the plain fields changed.
            e.UpdateCrypt();

            // The login is kept upper-cased, so "dom\\ann" reads back as "DOM\\ANN".
            Assert.Equal("DOM\\ANN", e.Login);
            // Decryption is checked by building new entities from the ciphertexts alone; the Core
            // variants are checked on an entity of their own.
            var back = new ActivityEmployeeEntity { EncryptLogin = e.EncryptLogin, EncryptName = e.EncryptName, EncryptEmail = e.EncryptEmail };
            Assert.Equal(new[] { "DOM\\ANN", "Ann", "ann@x.com" }, new[] { back.Login, back.Name, back.Email });
            var core = new ActivityEmployeeEntity { EncryptNameCore = e.EncryptNameCore, EncryptEmailCore = e.EncryptEmailCore };
            Assert.Equal(new[] { "Ann", "ann@x.com" }, new[] { core.Name, core.Email });

            string json = JsonConvert.SerializeObject(e);
            Assert.DoesNotContain("\"Name\":", json); // name and e-mail travel encrypted only
            Assert.DoesNotContain("\"Email\":", json);
            // Copy still yields the plain name and e-mail, though the JSON above holds them only
            // in encrypted form.
            var copy = e.Copy();
            Assert.Equal(new[] { "DOM\\ANN", "Ann", "ann@x.com" }, new[] { copy.Login, copy.Name, copy.Email });
        }

        [Fact]
        public void BaseEncryptEntities_RoundTripAndMatchTheEmployeesLogin()
        {
            var lower = new BaseEncryptFilterEntity { ActivityEmployeeLogin = "dom\\joe" };
            var upper = new BaseEncryptFilterEntity { ActivityEmployeeLogin = "DOM\\JOE" };
            var employee = new ActivityEmployeeEntity { Login = "dom\\joe" };

            // Lower- and upper-case logins give equal ciphertext, equal also to the employee's
            // EncryptLogin, so filter and employee values compare equal.
            Assert.Equal(upper.EncryptLoginCore, lower.EncryptLoginCore);
            Assert.Equal(upper.EncryptLogin, lower.EncryptLogin);
            Assert.Equal(employee.EncryptLogin, lower.EncryptLogin);
            Assert.Equal("DOM\\JOE", new BaseEncryptFilterEntity { EncryptLogin = lower.EncryptLogin }.ActivityEmployeeLogin);
            Assert.Equal("DOM\\JOE", new BaseEncryptFilterEntity { EncryptLoginCore = lower.EncryptLoginCore }.ActivityEmployeeLogin);

            var baseLogin = new BaseEncryptBaseEntity { Login = "dom\\joe" };
            Assert.Equal(lower.EncryptLoginCore, baseLogin.EncryptLoginCore);
            Assert.Equal("DOM\\JOE", new BaseEncryptBaseEntity { EncryptLogin = baseLogin.EncryptLogin }.Login);

            // Here the login sits in ActivityEmployeeName, yet it encrypts exactly like the
            // filter's login.
            var column = new BaseEncryptColumnEntity { ActivityEmployeeName = "dom\\joe" };
            Assert.Equal(lower.EncryptLogin, column.EncryptLogin);
            Assert.Equal("DOM\\JOE", new BaseEncryptColumnEntity { EncryptLoginCore = column.EncryptLoginCore }.ActivityEmployeeName);

            var report = new BaseEncryptReportEntity { EmployeeName = "Joe Silva" };
            Assert.Equal("Joe Silva", new BaseEncryptReportEntity { EncryptName = report.EncryptName }.EmployeeName);
        }

        [Fact]
        public void EncryptPasswd_ReplacesThePasswordDeterministically()
        {
            var a = new UserEntity { Passwd = "s3cret" };
            var b = new UserEntity { Passwd = "s3cret" };
            a.EncryptPasswd();
            b.EncryptPasswd();

            // Two separate entities with the same password end with the same value, so results can
            // be compared for equality.
            Assert.NotEqual("s3cret", a.Passwd);
            Assert.False(string.IsNullOrEmpty(a.Passwd));
            Assert.Equal(a.Passwd, b.Passwd);
        }

        [Fact]
        public void NullAndEmpty_EncryptAndDecryptToEmpty()
        {
            // A null and an empty ciphertext both decrypt to "", and encrypting an unset name
            // gives "" rather than null.
            Assert.Equal("", new ActivityEmployeeEntity { EncryptName = null }.Name);
            Assert.Equal("", new ActivityEmployeeEntity { EncryptEmail = "" }.Email);
            Assert.Equal("", new BaseEncryptReportEntity().EncryptName);
            Assert.Equal("", new BaseEncryptFilterEntity { EncryptLoginCore = null }.ActivityEmployeeLogin);
            Assert.Equal("", new SurveyEntity.SurveyAnswerReport().EncryptName); // ContentEncrypt(null)
        }
    }
}
