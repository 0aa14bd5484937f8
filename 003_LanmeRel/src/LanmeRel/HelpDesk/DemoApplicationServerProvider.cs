/*
 * Wraps one DemoApplicationServer and hands out both the server itself and that server's data
 * factory. Both properties read through the single stored instance, so they always refer to the
 * same server.
 */
using T111 = LanmeRel.Core.Data.Remoting.T111;
using T113 = LanmeRel.Core.Data.Remoting.T113;
using DataFactory = LanmeRel.Core.Data.DataFactory;

namespace LanmeRel.HelpDesk
{
  /// <summary>
  /// Exposes a DemoApplicationServer and its data factory. IsDemoVersion always returns true.
  /// </summary>
  internal class DemoApplicationServerProvider : T113
  {
    private DemoApplicationServer helpDeskApplicationServer;

    /// <summary>
    /// A null server is stored as given; ApplicationServer then returns null and DataFactory throws
    /// NullReferenceException.
    /// </summary>
    internal DemoApplicationServerProvider(DemoApplicationServer helpDeskApplicationServer)
    {
      this.helpDeskApplicationServer = helpDeskApplicationServer;
    }

    public T111 ApplicationServer
    {
      get { return this.helpDeskApplicationServer; }
    }

    public DataFactory DataFactory
    {
      get { return this.helpDeskApplicationServer.DataFactory; }
    }

    public bool IsDemoVersion()
    {
      return true;
    }
  }
}
