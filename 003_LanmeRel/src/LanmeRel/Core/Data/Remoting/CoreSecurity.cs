/*
 * Checks a login against the user table and reports the outcome in an AuthenticationResult. M161
 * runs its checks in a fixed order: required name and password, user lookup, licensed user count,
 * password, then the disabled flag. At the first failure it returns with a description set and
 * AccessAllowed false. Only a full pass sets AccessAllowed, IdUser and the connection string of
 * the factory used for the check.
 */
using System;
using SecurityObject = LanmeRel.Core.Security.T14;
using SecurityAlgorithm = LanmeRel.Core.Security.T13;
using LanmeRel.Core.Resources;
using ApplicationServerCrypto = LanmeRel.Core.Data.Remoting.T110;
using MapRecord = LanmeRel.Core.Data.DaoRow;
using TextCondition = LanmeRel.Core.Data.LikeCondition;
using LoginMapTable = LanmeRel.Core.Data.TableiUserTableInfoBase;


namespace LanmeRel.Core.Data.Remoting
{
    /// <summary>
    /// Serializable so the result can be copied across the remoting boundary to the client.
    /// </summary>
    [Serializable]
    public class AuthenticationResult
    {
        public bool AccessAllowed;
        public string Description;
        public string DataAssemblyName;
        public string ConnectionString;
        public int? IdUser;

        public AuthenticationResult()
        {
        }
    }

	public class CoreSecurity
    {
        public CoreSecurity()
        {
        }

        public static String GetPassword(String pswd)
        {
            SecurityObject securityObject = new SecurityObject(SecurityAlgorithm.SHA1);

            // Passwords are compared in this form, so the stored password column must hold values
            // produced the same way.
            return securityObject.M29(pswd);
        }

        public static AuthenticationResult M161(DataFactory dataFactory, String loginName, String password, byte[] licence)
        {
            AuthenticationResult result = new AuthenticationResult();

            result.AccessAllowed = false;
            result.Description = "";
            result.IdUser = null;

            // Only the empty string is rejected here; a null name passes on to the lookup.
            if (loginName == "")
            {
                result.Description = CoreTexts.UserNameRequired;
                return result;
            }


            if (password == "")
            {
                result.Description = CoreTexts.PasswordRequired;
                return result;
            }

            TextCondition filter = LoginMapTable.Instance.FilterLoginName(loginName, TextRelationalOperator.Equals);

            // The lookup throws when two users share the login name and yields null when none
            // matches.
            MapRecord row = LoginMapTable.Instance.GetRowByUniqueKey(dataFactory, filter);

            if (row == null)
            {
                result.Description = CoreTexts.WrongUserNameOrPassword;
            }
            else
            {
                // Counts every row in the user table, since the filter is null.
                int userCount = LoginMapTable.Instance.GetRowCount(dataFactory, null);

                if (!ApplicationServerCrypto.Instance.IsSet())
                {
                    // The licence is decrypted on the first logon that finds a user and is then
                    // kept in the singleton, so licence bytes passed to later logons are not read.
                    ApplicationServerCrypto.Instance.M151(licence);
                }

                // With 12 stored users and a licensed count of 10, every logon of an existing user
                // is refused, even with a correct password.
                if (userCount > ApplicationServerCrypto.Instance.GetKeyCount())
                {
                    result.Description = "Překročen max. počet evidovaných uživatelů.";
                    return result;
                }

                object value = row.GetField(LoginMapTable.Instance.Name, "password").Value;
                String psw = value.ToString();

                if (psw != GetPassword(password))
                {
                    result.Description = CoreTexts.WrongUserNameOrPassword;
                    return result;
                }

                value = row.GetField(LoginMapTable.Instance.Name, "disabled").Value;
                // The cast needs a non-null boolean in the disabled column.
                bool disabled = (bool)value;

                if (disabled)
                {
                    result.Description = CoreTexts.UserHasBlockedAccountFormat(loginName);
                    return result;
                }

                result.AccessAllowed = true;
                result.IdUser = (int)row.PrimaryKey.Value;
                result.ConnectionString = dataFactory.ConnectionString;
            }

            return result;
        }
    }
}
