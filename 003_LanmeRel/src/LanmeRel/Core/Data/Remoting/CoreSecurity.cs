using System;
using LanmeRel.Core.Security;
using LanmeRel.Core.Resources;


namespace LanmeRel.Core.Data.Remoting
{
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

            return securityObject.GetPassword(pswd);
        }

        public static AuthenticationResult Authenticate(DataFactory dataFactory, String loginName, String password, byte[] licence)
        {
            AuthenticationResult result = new AuthenticationResult();

            result.AccessAllowed = false;
            result.Description = "";
            result.IdUser = null;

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

            TextCondition filter = LoginMapTable.Instance.CreateWhereConditionLogin(loginName, TextRelationalOperator.Equals);

            MapRecord row = LoginMapTable.Instance.GetRowByUniqueKey(dataFactory, filter);

            if (row == null)
            {
                result.Description = CoreTexts.WrongUserNameOrPassword;
            }
            else
            {
                int userCount = LoginMapTable.Instance.GetRowCount(dataFactory, null);

                if (!ApplicationServerCrypto.Instance.IsSet())
                {
                    ApplicationServerCrypto.Instance.SetKey(licence);
                }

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
