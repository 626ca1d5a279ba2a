/*
 * Plays a device's live stream in an SDK window and controls it afterwards. OpenMedia works out
 * the control ID from the device's control type, checks live capability, opens the media, and can
 * also start local AVI recording and window display. The media handle is kept in _hMediaSource,
 * which ShowMedia, SetVideoRawDataReceived and CloseMedia all reuse, so OpenMedia must run first
 * and each instance tracks one stream at a time. Windows are picked by tDeviceID from
 * XnsSdkWindow, and SDK codes are translated by FunctionSuccess.
 */
using System;
using IP_Installer.CommonEnum;

namespace IP_Installer.Device.IDeviceFunction
{
    class XnsMediaPlay : IXNSMediaPlay
    {
        /// <summary>
        /// Set by OpenMedia through ref, replaced by the window's Stop result in CloseMedia and
        /// then reset to 0; 0 means no stream is open.
        /// </summary>
        private int _hMediaSource = 0;
        private  DeviceManagerSingleton _deviceManager = DeviceManagerSingleton.Instance;

        /// <summary>
        /// IPConfigEdu FunctionErrorCode에 맞게 변환
        /// </summary>
        private FunctionErrorCode FunctionSuccess(int nErrorCode)
        {
            // ErrAlreadyRun maps to AlreadyExist; every code not matched below falls back to
            // LoginFail.
            if (nErrorCode.Equals(XnsActivexErrorCode.ErrSuccess))
            {
                return FunctionErrorCode.Success;
            }
            else if (nErrorCode.Equals(XnsActivexErrorCode.ErrNotInitialize))
            {
                return FunctionErrorCode.NotInitialize;
            }
            else if (nErrorCode.Equals(XnsActivexErrorCode.ErrAlreadyRun))
            {
                return FunctionErrorCode.AlreadyExist;
            }
            else if (nErrorCode == XnsActivexErrorCode.ErrNotSupportedDevice)
            {
                return FunctionErrorCode.NoSupport;
            }
            else if (nErrorCode.Equals(XnsActivexErrorCode.ErrNotConnect))
            {
                return FunctionErrorCode.NotConnect;
            }
            else if (nErrorCode.Equals(XnsActivexErrorCode.ErrInvalidParameter))
            {
                return FunctionErrorCode.InvalidArgument;
            }
            else
            {
                return FunctionErrorCode.LoginFail;
            }
        }

		public FunctionErrorCode OpenMedia(RemoteDevice device, int hDevice, int tDeviceID, bool bShow, bool bAvi, string filePath)
		{
			FunctionErrorCode ret = FunctionErrorCode.Success;

			ret = MediaOpen(hDevice, bShow, bAvi, filePath, ret, GetControlID(device, hDevice), tDeviceID);

			return ret;
		}
        /// <summary>
        /// Derives the control ID from the type that GetControlType reports with second argument 1.
        /// DVR adds 2 (ControlID 1 gives 3); network camera and encoder use ControlID unchanged;
        /// SUNAPI NVR gives ControlID*4-1 (ControlID 2 gives 7); any other type gives 0.
        /// </summary>
        private int GetControlID(RemoteDevice device, int hDevice)
        {
			int nControlID = 0;
			if (_deviceManager.XnsSdkDevice.GetControlType(hDevice, 1).Equals(Convert.ToInt32(XnsModelType.Dvr)))
			{
				nControlID = device.ControlID + 2;
			}
			else if (_deviceManager.XnsSdkDevice.GetControlType(hDevice, 1).Equals(Convert.ToInt32(XnsModelType.Networkcam)) ||
					 _deviceManager.XnsSdkDevice.GetControlType(hDevice, 1) == Convert.ToInt32(XnsModelType.Encoder))
			{
				nControlID = device.ControlID;
			}
            else if (_deviceManager.XnsSdkDevice.GetControlType(hDevice, 1).Equals(Convert.ToInt32(XnsModelType.SunapiNVR)))
            {
				nControlID = (device.ControlID * 4) - 1;
			}
			return nControlID;
        }
        private FunctionErrorCode MediaOpen(int hDevice, bool bShow, bool bAvi, string filePath, FunctionErrorCode ret, int nControlID, int tDeviceID)
		{
			// Without live capability for this control ID, nothing is opened and NoSupport is
			// returned.
			if (_deviceManager.XnsSdkDevice.GetControlCapability(hDevice, nControlID, Convert.ToInt32(XnsMedia.CapTypeLive))
				.Equals(Convert.ToInt32(Bool.True)))
			{
				int nCreateErrorCode = _deviceManager.XnsSdkDevice.OpenMedia(hDevice, nControlID
						, Convert.ToInt32(XnsMedia.MediatypeLive), 0, 0, ref _hMediaSource);

				
				// AVI recording starts right after OpenMedia is called, before its result is
				// checked.
				if (bAvi)
				{
					_deviceManager.XnsSdkDevice.StartAviLocalRecording(hDevice, nControlID, filePath); ;
				}
				

				if (FunctionSuccess(nCreateErrorCode).Equals(FunctionErrorCode.Success))
				{
					// Frame-info reception is switched on only after a successful open.
					_deviceManager.XnsSdkDevice.SetVideoFrameInfoReceived(hDevice, nControlID, Convert.ToInt32(XnsMedia.MediatypeLive), 1);

					if (bShow)
					{
						// When bShow is set, the window's Start result replaces the open result,
						// so a display failure is what gets returned.
						nCreateErrorCode = _deviceManager.XnsSdkWindow[tDeviceID].Start(_hMediaSource); 
					}
					ret = FunctionSuccess(nCreateErrorCode);
				}
				else
				{
					ret = FunctionSuccess(nCreateErrorCode);
				}
			}
			else
			{
				ret = FunctionErrorCode.NoSupport;
			}

			return ret;
		}
		public FunctionErrorCode CloseMedia(RemoteDevice device, int hDevice, bool bAvi, int tDeviceID)
		{
           // Stop returns the handle that is then closed, so the window's value, not the one
           // stored at open, is passed to CloseMedia.
           _hMediaSource = _deviceManager.XnsSdkWindow[tDeviceID].Stop();

			int nCreateErrorCode = _deviceManager.XnsSdkDevice.CloseMedia(hDevice, _hMediaSource);

			_hMediaSource = 0;

			if(bAvi)
			{
				// Recomputes the control ID the same way OpenMedia did and stops recording on it.
				_deviceManager.XnsSdkDevice.StopAviLocalRecording(hDevice, GetControlID(device, hDevice)); ;
			}

			return FunctionSuccess(nCreateErrorCode);
		}

		public FunctionErrorCode ShowMedia(RemoteDevice device, int hDevice, bool bShow, int tDeviceID)
        {
            int nCreateErrorCode;

            // Start runs only when a stream is open. Otherwise, or when bShow is false, the window
            // is stopped and success is returned.
            if (bShow == true && _hMediaSource != 0)
            {
                nCreateErrorCode = _deviceManager.XnsSdkWindow[tDeviceID].Start(_hMediaSource);
            }
            else
            {
                _deviceManager.XnsSdkWindow[tDeviceID].Stop();
                nCreateErrorCode = XnsActivexErrorCode.ErrSuccess;
            }

            return FunctionSuccess(nCreateErrorCode);
        }

		/// <summary>
		/// Raw data 수신 할 때의 query, 이벤트 발생
		/// </summary>
		public FunctionErrorCode SetVideoRawDataReceived(RemoteDevice device, int hDevice, bool bSet, int tDeviceID)
        {
			int nCreateErrorCode;

			if (bSet == true)
            {
				nCreateErrorCode = _deviceManager.XnsSdkWindow[tDeviceID].SetVideoRawDataReceived(_hMediaSource);
            }
            else
            {
				nCreateErrorCode = _deviceManager.XnsSdkWindow[tDeviceID].UnSetVideoRawDataReceived(_hMediaSource);
            }

            return FunctionSuccess(nCreateErrorCode);
        }

		public FunctionErrorCode SaveSnapShot(RemoteDevice device,string fileName, int tDeviceID)
        {
			int nCreateErrorCode = _deviceManager.XnsSdkWindow[tDeviceID].SaveSnapshot(fileName,1);

			return FunctionSuccess(nCreateErrorCode);


		}
    }
}
