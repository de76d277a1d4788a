using System;
using System.ServiceProcess;
using System.Management;
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Extended Service Controller which can start a service of a specified
    /// name and machine. If the service is disabled, it will change the startup 
    /// type to automatic and there by enables the service and starts the service. 
    /// It can also stop a service of a specified name and machine, and get or
    /// set the startup type of the service.
    /// </summary>
    public sealed class ServiceControllerEx : ServiceController
	{

		#region Methods

		#region Constructor
		/// <summary>
		/// Default Constructor
		/// </summary>
		public ServiceControllerEx() : base() { }

		/// <summary>
		/// Constructor which will initialize the service name.
		/// </summary> 
		/// <param name="name">Service name</param>
		public ServiceControllerEx(string name) : base(name) { }

		/// <summary>
		/// Constructor which will initialize the service name and machine name.
		/// </summary>
		/// <param name="name">Service name</param>
		/// <param name="machineName">Machine name</param>
		public ServiceControllerEx(string name, string machineName) : base(name, machineName) { }

		#endregion

		/// <summary>
		/// Checks for the service started state
		/// </summary>
		/// <returns></returns>
		public bool IsServiceStarted()
		{
			// Outside Windows (Mono) there is no service manager and no service to start: what waits for one goes on.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				return true;

			//Check for ServiceName
			if (ServiceName == null)
				return false;

			//Return false if the service is stopped or pending stop
			else if (this.Status.Equals(ServiceControllerStatus.Stopped) ||
				this.Status.Equals(ServiceControllerStatus.StopPending))
				return false;

			//Return true
			else return true;
		}

		/// <summary>
		/// Start service. If service is disabled, change the startup
		/// type to Automatic and start service.
		/// </summary>
		/// <returns>Returns true if service starts, return false if service doesn't start</returns>
		public bool StartService()
		{
			//Check for ServiceName
			if (ServiceName == null) return false;

            //Check if the service is stopped
            if (this.Status != ServiceControllerStatus.Stopped && Status != ServiceControllerStatus.StopPending) return false;

			//Check if service startup type is null
			else if (ServiceStartUpType == null) return false;

			//If service is disabled, change the startup type to automatic
			else if (ServiceStartUpType.Equals("Disabled"))
			{
				// Any exception, from the WMI start mode change or from Start, yields false. If
				// only Start fails, the service stays set to Automatic.
				try
				{
					//Set the service startup type to automatic and start the service
					ServiceStartUpType = "Automatic";
				    // Start is called only after the mode change, because Windows refuses to start
				    // a service whose start mode is Disabled.
				    Start();
				}
				catch { return false; }
			}
			else
			{
				// Start only sends the start request and returns without waiting for Running, so
				// true means the request was accepted, not that the service is already running.
				try { Start(); }
				catch { return false; }
			}

			//Retrun true if all operations are successful
			return true;
		}

		/// <summary>
		/// Stop the service
		/// </summary>
		/// <returns>Returns true if service stops, return false if service doesnt stop</returns>
		public bool StopService()
		{
			//Check for service name
			if (ServiceName == null) return false;

			//Check if service is in the stop state
			else if (this.Status == ServiceControllerStatus.Stopped ||
				this.Status == ServiceControllerStatus.StopPending) return false;

			//Stop the Service
			Stop();

			//Return true if all operations are successful
			return true;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Get/Set the startup type of a service
		/// </summary>
		public string ServiceStartUpType
		{
			//Get the service start up type
			get
			{
				//Check if servicename is null
				if (ServiceName == null) return null;
				
				//Get the Win32-service whse name is the service name
				// and create a object to retreive the properties
				ManagementObject oService =
					new ManagementObject(new ManagementPath("\\\\" + MachineName + "\\root\\cimv2:Win32_Service.Name='" + ServiceName.Replace("\\", "\\\\").Replace("'", "\\'") + "'"));

				//Return the service startup property
				return oService["StartMode"].ToString();
			}

			//Set the service start up type
			set
			{
				//Check if servicename is null
				if (ServiceName == null) return;
				
				//Check if we are trying to assign usable startup type
				if (value != "Automatic" && value != "Manual" && value != "Disabled")
					throw new Exception("The valid values are Automatic, Manual or Disabled");

                //Get the Win32-service whse name is the service name
                // and create a object to retreive the properties
				ManagementObject oService =
                    new ManagementObject(new ManagementPath("\\\\" + MachineName + "\\root\\cimv2:Win32_Service.Name='" + ServiceName.Replace("\\", "\\\\").Replace("'", "\\'") + "'"));

                //Invoke the "changeStartMode" method and set the service start up type
                object[] parameters = new object[1];
				// ChangeStartMode takes the new mode as its only argument. The check above has
				// already limited it to Automatic, Manual or Disabled.
				parameters[0] = value;
				// The path above escapes backslashes and single quotes in the service name, so
				// they stay inside the quoted key and do not end it early.
				oService.InvokeMethod("ChangeStartMode", parameters);
			}
		}

		#endregion
	}
}
