using T111 = N0.N3.N6.N7.T111;
using T113 = N0.N3.N6.N7.T113;
using DataFactory = N0.N3.N6.DataFactory;

namespace N0.N1
{
  /// <summary>
  /// Exposes a DemoApplicationServer and its data factory. IsDemoVersion always returns true.
  /// </summary>
  internal class DemoApplicationServerProvider : T113
  {
    private DemoApplicationServer helpDeskApplicationServer;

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
