/*
 * Client side of a remoting connection to an application server. The constructor registers a TCP
 * or IPC client channel and obtains a proxy for the remote T111 object, and each member forwards
 * to that proxy. A logon call turns the returned connection string into a local SqlFactory, which
 * DataFactory hands out; before that, DataFactory throws.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels.Tcp;
using LanmeRel.Core.Data;
using LanmeRel.Core.Data.SqlServer;
using LanmeRel.Core.Resources;
using ICoreApplicationServer = LanmeRel.Core.Data.Remoting.T111;

namespace LanmeRel.Core.Data.Remoting
{
	public abstract class T112 : ICoreApplicationServer
	{
		string name;

        protected ICoreApplicationServer fApplicationServer;

        protected DataFactory fDataFactory;

		public T112(string applicationServerName, int port, string protocol)
		{
			/*
			 * create channel to the remote (to server, ipc, tcp, chanel name)
			 */
			name = applicationServerName + ":" + port.ToString();

			string uri = "";
			IChannel clientChannel = null;

			
			if(protocol == "tcp") 
			{
				uri = protocol + "://" + name + "/ApplicationServer";

				clientChannel = new TcpClientChannel();
			}

			if(protocol == "ipc") 
			{
				uri = protocol + "://" + port.ToString() + "/ApplicationServer";

				clientChannel = new IpcClientChannel();
			}

			try 
			{   
				// Any registration failure is ignored, including the null channel left by a
				// protocol other than tcp or ipc, and construction goes on to create the proxy.
				ChannelServices.RegisterChannel(clientChannel, false);
			}
			catch (Exception) 
			{
				/*
				 * Mam tady problem, chci zaregistrovat tuhle vazbu jen jednou a jelikoz
				 * vytvoreni techto klientu muze byt klidne nekolikrat za chodu applikace
				 * tak pouzivam bloky try / catch.
				 */
			}

            // GetObject only builds a proxy; the server is first contacted when a member such as
            // Test is called.
            fApplicationServer = (ICoreApplicationServer)System.Activator.GetObject(typeof(ICoreApplicationServer), uri);
		}

		public string Name
		{
			get
			{
				return name;
			}
		}


        public DataFactory DataFactory
        {
            get
            {
                if (fDataFactory == null)
                {
                    throw new Exception(CoreTexts.UnauthorizedAccess);
                }
                return fDataFactory;
            }
        }

        public byte[] License
        {
            get
            {
                return fApplicationServer.License;
            }
        }

        public AuthenticationResult LogonEmployee(String loginName, String password)
        {
            AuthenticationResult result = null;

            result = fApplicationServer.LogonEmployee(loginName, password);

            // The local factory is set up from the result without checking AccessAllowed.
            LogonEmployee(result);
            
            return result;
        }



        public void Logout()
        {
            fApplicationServer.Logout();
        }

        public void LogonEmployee(AuthenticationResult authenticationResult)
        {
            // Replaces any earlier factory, using the connection string carried in the server's
            // result.
            fDataFactory = new LanmeRel.Core.Data.SqlServer.SqlFactory(authenticationResult.ConnectionString);
        }
	
		public bool Test()
		{
            return fApplicationServer.Test();
		}
	}
}
