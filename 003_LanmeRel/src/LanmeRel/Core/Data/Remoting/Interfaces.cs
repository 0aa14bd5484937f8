using IApplicationServer = N0.N3.N6.N7.T111;
using TLogon = N0.N3.N6.N7.AuthenticationResult;
using IDataFactory = N0.N3.N6.DataFactory;

namespace N0.N3.N6.N7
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

        /// <summary>
        /// Lets callers restrict features for demo installations.
        /// </summary>
        bool IsDemoVersion();
    }
}
