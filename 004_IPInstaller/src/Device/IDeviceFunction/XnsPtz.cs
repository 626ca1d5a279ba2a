/*
 * Sends pan, tilt, zoom, focus and preset commands to a device through the shared SDK. Each
 * direction, stop, zoom and focus method passes its own XptzControl value to PtzMove, and the
 * preset methods follow the same pattern with their own SDK calls. Most methods resolve the handle
 * from the tPDeviceID argument, while PtzGetPos and PtzSetPos use device.DeviceID, so callers must
 * pass the key the device was connected under. Every method returns Success without reading the
 * SDK's result and targets device.ControlID as given.
 */
using IP_Installer.CommonEnum;
using XNSSDKDEVICELib;

namespace IP_Installer.Device.IDeviceFunction
{
    class XnsPtz : IXNSPtz
    {
        private readonly DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;

		public FunctionErrorCode PtzUpLeft(RemoteDevice device, int ptzSpeed, int tPDeviceID)
		{
			return PtzMove(device, ptzSpeed, XptzControl.XptzUpleft, tPDeviceID);
		}

		public FunctionErrorCode PtzUp(RemoteDevice device, int ptzSpeed, int tPDeviceID)
		{
			return PtzMove(device, ptzSpeed, XptzControl.XptzUP, tPDeviceID);
		}

		public FunctionErrorCode PtzUpRight(RemoteDevice device, int ptzSpeed, int tPDeviceID)
		{
			return PtzMove(device, ptzSpeed, XptzControl.XptzUpright, tPDeviceID);
		}

		public FunctionErrorCode PtzRight(RemoteDevice device, int ptzSpeed, int tPDeviceID)
		{
			return PtzMove(device, ptzSpeed, XptzControl.XptzRight, tPDeviceID);
		}

		public FunctionErrorCode PtzDownRight(RemoteDevice device, int ptzSpeed, int tPDeviceID)
		{
			return PtzMove(device, ptzSpeed, XptzControl.XptzDownright, tPDeviceID);
		}

		public FunctionErrorCode PtzDown(RemoteDevice device, int ptzSpeed, int tPDeviceID)
		{
			return PtzMove(device, ptzSpeed, XptzControl.XptzDown, tPDeviceID);
		}
			
		public FunctionErrorCode PtzDownLeft(RemoteDevice device, int ptzSpeed, int tPDeviceID)
		{
			return PtzMove(device, ptzSpeed, XptzControl.XptzDownleft, tPDeviceID);
		}
		public FunctionErrorCode PtzLeft(RemoteDevice device, int ptzSpeed, int tPDeviceID)
		{
			return PtzMove(device, ptzSpeed, XptzControl.XptzLeft, tPDeviceID);
		}

		/// <summary>
		/// Stop goes through the same path as a move, and its speed argument is still forwarded to
		/// ControlPtz.
		/// </summary>
		public FunctionErrorCode PtzStop(RemoteDevice device, int ptzSpeed, int tPDeviceID)
		{
			return PtzMove(device, ptzSpeed, XptzControl.XptzStop, tPDeviceID);
		}

		public FunctionErrorCode PtzZoomIn(RemoteDevice device, int ptzSpeed, int tPDeviceID)
		{
			return PtzMove(device, ptzSpeed, XptzControl.XptzZoomin, tPDeviceID);
		}

		public FunctionErrorCode PtzZoomOut(RemoteDevice device, int ptzSpeed, int tPDeviceID)
		{
			return PtzMove(device, ptzSpeed, XptzControl.XptzZoomout, tPDeviceID);
		}

		/// <summary>
		/// Common move path: looks up the handle by tPDeviceID and sends direction and speed
		/// unchanged; a failed lookup or control call is still reported as Success.
		/// </summary>
		private FunctionErrorCode PtzMove(RemoteDevice device, int ptzSpeed, XptzControl direction, int tPDeviceID)
		{
			int hDevice = deviceManager.XnsSdkDevice.GetDeviceHandle(tPDeviceID);
			deviceManager.XnsSdkDevice.ControlPtz(hDevice, device.ControlID, (int)direction, ptzSpeed);
			return FunctionErrorCode.Success;
		}

		public FunctionErrorCode PtzGetPos(RemoteDevice device)
		{
			int hDevice = deviceManager.XnsSdkDevice.GetDeviceHandle(device.DeviceID);

			// The position is requested from the SDK, but this method returns no position.
			deviceManager.XnsSdkDevice.GetPtzPos(hDevice, device.ControlID);

			return FunctionErrorCode.Success;
		}

		public FunctionErrorCode PtzSetPos(RemoteDevice device, int pan, int tilt, int zoom)
		{
			int hDevice = deviceManager.XnsSdkDevice.GetDeviceHandle(device.DeviceID);

			// The absolute-position capability result is not used; SetPtzPos runs whatever the
			// device reports.
			deviceManager.XnsSdkDevice.GetControlCapability(hDevice, device.ControlID, (int)XPTZCapType.XAbsoluteEx);

			deviceManager.XnsSdkDevice.SetPtzPos(hDevice, device.ControlID, pan, tilt, zoom);

			return FunctionErrorCode.Success;
		}
		public FunctionErrorCode PtzFocusNear(RemoteDevice device, int speed, int tPDeviceID)
		{
			return PtzMove(device, speed, XptzControl.XptzFocusNear, tPDeviceID);
		}

		public FunctionErrorCode PtzFocusFar(RemoteDevice device, int speed, int tPDeviceID)
		{
			return PtzMove(device, speed, XptzControl.XptzFocusFar, tPDeviceID);
		}

		#region preset
		public FunctionErrorCode GetPresetList(RemoteDevice device, int tPDeviceID)
		{
			int hDevice = deviceManager.XnsSdkDevice.GetDeviceHandle(tPDeviceID);
			deviceManager.XnsSdkDevice.GetPresetList(hDevice, device.ControlID);

			return FunctionErrorCode.Success;
		}

		public FunctionErrorCode MovePreset(RemoteDevice device, int index, int tPDeviceID)
		{
			int hDevice = deviceManager.XnsSdkDevice.GetDeviceHandle(tPDeviceID);
			// Goes to preset index through ExecuteHPtz, with a fixed 1 as the third argument.
			deviceManager.XnsSdkDevice.ExecuteHPtz(hDevice, device.ControlID, 1, index);
			return FunctionErrorCode.Success;
		}

		public FunctionErrorCode SetPreset(RemoteDevice device, int index, string name, int tPDeviceID)
		{
			int hDevice = deviceManager.XnsSdkDevice.GetDeviceHandle(tPDeviceID);
			deviceManager.XnsSdkDevice.SetPreset(hDevice, device.ControlID, index, name);
			return FunctionErrorCode.Success;
		}

		public FunctionErrorCode DeletePreset(RemoteDevice device, int index, int tPDeviceID)
		{
			int hDevice = deviceManager.XnsSdkDevice.GetDeviceHandle(tPDeviceID);
			deviceManager.XnsSdkDevice.DeletePreset(hDevice, device.ControlID, index);
			return FunctionErrorCode.Success;
		}

		public FunctionErrorCode DeleteAllPreset(RemoteDevice device, int tPDeviceID)
		{
			int hDevice = deviceManager.XnsSdkDevice.GetDeviceHandle(tPDeviceID);
			deviceManager.XnsSdkDevice.DeletePresetAll(hDevice, device.ControlID);
			return FunctionErrorCode.Success;
		}
		#endregion
	}
}
