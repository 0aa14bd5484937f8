/*
 * T111 is a remote application server that gives licence bytes, a name, employee logon, a test
 * call and logout. T113 bundles such a server with a data factory and a demo-version check.
 */
using IApplicationServer = LanmeRel.Core.Data.Remoting.T111;
using TLogon = LanmeRel.Core.Data.Remoting.AuthenticationResult;
using IDataFactory = LanmeRel.Core.Data.DataFactory;

namespace LanmeRel.Core.Data.Remoting
{
    public interface T111
    {
        byte[] License { get; }

        string Name { get; }

        TLogon LogonEmployee(string loginName, string password);        

        bool Test();
        
        void Logout();
    }

    public interface T113
    {
        IApplicationServer ApplicationServer { get; }
        
        IDataFactory DataFactory { get; }

        bool IsDemoVersion();
    }
}
