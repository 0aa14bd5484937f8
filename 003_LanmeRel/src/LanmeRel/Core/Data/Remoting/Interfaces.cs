namespace LanmeRel.Core.Data.Remoting
{
    public interface IApplicationServer
    {
        byte[] License { get; }

        string Name { get; }

        TLogon LogonEmployee(string loginName, string password);        

        bool Test();
        
        void Logout();
    }

    public interface IApplicationContext
    {
        IApplicationServer ApplicationServer { get; }
        
        IDataFactory DataFactory { get; }

        /// <summary>
        /// Lets callers restrict features for demo installations.
        /// </summary>
        bool IsDemoVersion();
    }
}
