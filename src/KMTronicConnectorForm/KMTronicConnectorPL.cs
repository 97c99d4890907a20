using System;
using System.Collections;
using System.Text;
using System.Net;
using System.Data;
using System.IO;
using DeviceConnections;
using System.Collections.Generic;
using AccessUtils;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

namespace KMTronicConnector
{
    /// <summary>
    /// Device connection for a relay board reached over HTTP at relays.cgi on the configured
    /// address and port. Only connecting, disconnecting and opening a door send requests. Most
    /// other overrides raise ErrorConnectingDevice and return a fixed value, and a few return a
    /// fixed value without raising it.
    /// </summary>
    public class KMTronicConnector: DeviceConnection
    {
        /// <summary>
        /// Holds the last URL built, either the status URL from ConnectEthernet or a relay URL from
        /// doPost.
        /// </summary>
        private string HTTP_Req;
        /// <summary>
        /// Request used only by ConnectEthernet to read the relay status page.
        /// </summary>
        private WebRequest statusWebRequest;
        /// <summary>
        /// Request used by doPost. It is replaced on every relay post.
        /// </summary>
        private WebRequest relayWebRequest;
        /// <summary>
        /// Body of the last status response. The relay line is searched for in it.
        /// </summary>
        private string content;
        // Timer
        private System.Windows.Forms.Timer lockTimer = null;
        /// <summary>
        /// The moment after which lockDoor posts the pending relay again. It is only meaningful
        /// while doorToLock is not -1.
        /// </summary>
        private DateTime dateLock;
        /// <summary>
        /// Relay number waiting to be relocked by the timer, or -1 when nothing is pending.
        /// </summary>
        private int doorToLock = -1;
        public KMTronicConnector(string idDevice, string name,
                                 string location, string ip, int port, bool enable,
                                 string communicationLogin, string communicationPassword, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, 
                                 bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, 
                                 bool useGroups, int addHoursInDaylightSavings, int deviceTimeZone, 
                                 int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice) :
                                 base(idDevice,name, location, ip, port, enable,communicationLogin, communicationPassword, timeDevice, accessDevice, deleteMovimentsAfterImport, 
                                     isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, 
                                     useGroups, addHoursInDaylightSavings, deviceTimeZone, 
                                     valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice)
        {
            // These two type values are set right after the base constructor, so any code that
            // dispatches on them sees the relay board type.
            _deviceType = DevicesType.KMTronic;
            _timeTrackDeviceType = TimeTrackDevicesType.KMTronic;
            lockTimer = new System.Windows.Forms.Timer();
            // lockDoor is the only Tick handler, and its relock check runs once per interval.
            lockTimer.Tick += new EventHandler(lockDoor);
            // The one-second interval sets the resolution of the relock delay in
            // UnlockDoor(string, int, int, bool).
            lockTimer.Interval = 1000; // in miliseconds
        }

        /// <summary>
        /// Open TCP/IP Connection
        /// </summary>
        /// <returns>Return true if success and false if not be able to open connection</returns>
        public override bool ConnectEthernet()
        {
            // Cleared up front so the property reads false for the whole attempt and stays false
            // when the attempt fails.
            Connected = false;
            try
            {
                LogMessage("Try connect device ip : " + _ip);
                // The status URL has no query string. Relay requests add ?relay=N to the same
                // path.
                HTTP_Req = "http://" + _ip + ":"+_port+"/relays.cgi";
               
                // WebRequest.Create throws when the IP and port do not form a valid URI. That
                // exception is handled by the catch below like any other failure.
                statusWebRequest = System.Net.WebRequest.Create(HTTP_Req);
                statusWebRequest.Credentials = new NetworkCredential(_communicationLogin, _communicationPassword);
                statusWebRequest.Method = "POST";
                // The request carries no body. The board is driven by the URL alone.
                statusWebRequest.ContentType = "";
                statusWebRequest.ContentLength = 0;
                // GetResponse throws for connection errors and non-success HTTP statuses, which
                // sends the method to the catch without changing any relay.
                Stream dataStream = statusWebRequest.GetResponse().GetResponseStream();
                // The read timeout applies only to reading the body. The response headers have
                // already arrived by this point.
                dataStream.ReadTimeout = 1000;
                StreamReader reader = new StreamReader(dataStream, Encoding.UTF8);
                content = reader.ReadToEnd();
                
                // Closing the stream releases the response once the whole body has been read into
                // content.
                dataStream.Close();
                // The status body is scanned with an 11-character window. A window that starts
                // with "Status" is read at fixed offsets: 8 for relay 1 and 10 for relay 2. For
                // example, in a window "Status: 1 0", offset 8 holds '1', so relay 1 is posted,
                // and offset 10 holds '0', so relay 2 is left alone.
                char[] sub = new char[11];
                // The loop only runs when the body is longer than 11 characters. A shorter or
                // empty body is never scanned, and the connection is still marked as open below.
                for (int i = 0; i < content.Length - sub.Length; i++)
                {
                    for (int j = 0; j < sub.Length; j++)
                    {
                        sub[j] = content[i + j];
                        
                    }
                    // Only the six leading characters are matched, so any text beginning with
                    // "Status" is taken as the relay line. Every matching window in the body is
                    // acted on, not just the first.
                    if (sub[0] == 'S' && sub[1] == 't' && sub[2] == 'a' && sub[3] == 't' && sub[4] == 'u' && sub[5] == 's')
                    {
                        // The same relay request is sent both to open a door and to relock it, so
                        // posting a relay that does not read '0' is what brings it back. The
                        // result of doPost is not checked, and a failed post here does not stop
                        // the connection from being marked as open.
                        if (sub[8] != '0')
                        {
                            doPost(1);
                        }
                        if (sub[10] != '0')
                        {
                            doPost(2);
                        }
                    }
                }
                // Both the property and the field are set because the method returns the field.
                // This is reached only if the request, the read and the scan all finished without
                // an exception.
                Connected = true;
                _connected = true;
            }
            catch (Exception e)
            {
                // Every failure in the connect sequence is reported with this one error code. The
                // exception message and source are appended to the text passed to
                // ErrorConnectingDevice.
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_CANT_READ_TEMPLATE;
                _lastErrorString = GetStringFromLastError() + "\n" + e.Message + "\nSource : " + e.Source;
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            }
            return _connected;
        }

        /// <summary>
        /// Close Connection
        /// </summary>
        /// <returns>Return true if success</returns>
        public override bool Disconnect()
        {
            try
            {
                // No HTTP session is kept between calls, so disconnecting only clears the two
                // flags and sends nothing to the board.
                Connected = false;
                _connected = false;
                return true;
            }
            catch (Exception)
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_TCPIP_COMM;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Restart Device
        /// </summary>
        /// <returns>Return true if success</returns>
        public override bool Restart(string idDevices)
        {
            try
            {
                // No request is sent, and the call reports success without contacting the board.
                return true;
            }
            catch (Exception)
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.IDF_ERR_NORMAL_COMM;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Open Door
        /// </summary>
        /// <returns>Return true if success</returns>
        public override bool UnlockDoor(string idDevices, int delay, int doorNumber, bool manualClosing)
        {
            try
            {
                // The relay is posted first, and a relock is scheduled only when that post
                // returned true. When the post fails, nothing is left pending.
                bool success = doPost(doorNumber);
                if (success == true)
                {
                    // There is only one relock slot. A second unlock before the first relock
                    // overwrites doorToLock and dateLock, so only the most recent door is posted
                    // again.
                    doorToLock = doorNumber;
                    // delay is in seconds. A delay of 0 or less still waits for the next timer
                    // tick, about one second.
                    dateLock = DateTime.Now.AddSeconds(delay);
                    // Enabling the timer starts the one-second ticks handled by lockDoor. Because
                    // this is a Windows Forms timer, ticks arrive only while the owning thread
                    // runs a message loop.
                    lockTimer.Enabled = true;
                }
                return success;
            }
            catch (Exception)
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Read all templates stored on device
        /// </summary>
        /// <returns>Return a string with all templates (// delimited)</returns>
        public override string ReadFingerPrint()
        {
            try
            {
                // The throw sends every call straight to the catch. The method always raises the
                // error event and returns an empty string.
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_CANT_READ_TEMPLATE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return string.Empty;
            }
        }

        /// <summary>
        /// Read all templates stored on device
        /// </summary>
        /// <returns>Return a DataTable with all templates</returns>
        public override DataTable ReadFingerPrintZKUSBv10()
        {
            try
            {
                // Every call ends in the catch and returns a new DataTable with no rows.
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_CANT_READ_TEMPLATE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return new DataTable();
            }
        }

        /// <summary>
        /// Switch Relay ON or OFF
        /// </summary>
        /// <param name="doorNumber">Relay number</param>
        /// <param name="activate">If TRUE, activate the relay, if false deactivate</param>
        /// <returns>Return TRUE if success</returns>
        public override bool SwitchRelay(string idDevice, int doorNumber, bool activate)
        {
            try
            {
                // Every call ends in the catch. No relay is switched, and false is returned.
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_CANT_READ_TEMPLATE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Loader SDK
        /// </summary>
        /// <returns>Return true if success</returns>
        public override bool InitSDK()
        {
            try
            {
                // Every call ends in the catch and returns false.
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Set Access Period of Time
        /// </summary>
        /// <param name="startTime1">Start of Period Time</param>
        /// <param name="stopTime1">Stop of Period Time</param>
        /// <param name="startTime2">Start of Period Time</param>
        /// <param name="stopTime2">Stop of Period Time</param>
        /// <param name="startTime3">Start of Period Time</param>
        /// <param name="stopTime3">Stop of Period Time</param>
        /// <returns>Return true if success</returns>
        public override bool SetAccessPeriodOfTime(DateTime startTime1, DateTime stopTime1, DateTime startTime2, DateTime stopTime2, DateTime startTime3, DateTime stopTime3 )
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_OPEN;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Remove ID from Hash Table
        /// </summary>
        /// <param name="key">ID to be remove</param>
        /// <returns>Return true if success</returns>
        public override bool RemoveIDFromHashTable(string key)
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Get firmware version
        /// </summary>
        /// <returns>Return the firmware version</returns>
        public override string FirmwareVersion()
        {
            try
            {
                // Every call ends in the catch. The empty string stands for no firmware version.
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return string.Empty;
            }
        }

        /// <summary>
        /// Set Time in Device (according to time on PC)
        /// </summary>
        /// <param name="timeZoneGMT">TimeZone to be used to set Time</param>
        /// <returns>Return True if success</returns>
        public override bool SetDeviceTime(int timeZoneGMT)
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Start Real Time Reads (Super Log Data)
        /// </summary>
        /// <returns>Return True if success</returns>
        public override bool StartRealTimeReads()
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Stop Real Time Reads
        /// </summary>
        /// <returns>Return True if success</returns>
        public override bool StopRealTimeReads()
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Open COM Port Connection
        /// </summary>
        /// <returns>Return True if success</returns>
        public override bool ConnectCOM()
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Cancel Operation
        /// </summary>
        /// <returns>Return True if success</returns>
        public override bool CancelOperation()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Start Indentify Mode (used when enroll an user in device (prepare device to read the finger))
        /// </summary>
        /// <returns>Return True if success</returns>
        public override bool StartIdentifyMode()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Start Enroll 1 User
        /// </summary>
        /// <param name="userId">Enroll Number</param>
        /// <param name="fingerID">Thumb ID</param>
        /// <returns>Return True if success</returns>
        public override bool StartEnroll(int userId, int fingerID)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Set Enroll Data
        /// </summary>
        /// <param name="dwEnrollNumber">Enroll Number</param>
        /// <param name="dwBackupNumber">Finger Index</param>
        /// <param name="dwMachinePrivilege">Administrator or Normal User</param>
        /// <param name="dwEnrollData">Template finger</param>
        /// <param name="dwPassword">ByPassword</param>
        /// <returns>Return True if success</returns>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege,
            string dwEnrollData, int dwPassword)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Set Enroll Data
        /// </summary>
        /// <param name="dwEnrollNumber">Enroll Number</param>
        /// <param name="dwBackupNumber">Finger Index</param>
        /// <param name="dwMachinePrivilege">Administrator or Normal User</param>
        /// <param name="dwEnrollData">Template finger</param>
        /// <param name="dwPassword">ByPassword</param>
        /// <returns>Return True if success</returns>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege,
            string dwEnrollData, int dwPassword, byte[] templateBytes)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Set Face in device
        /// </summary>
        /// <param name="machineNumber">Machine Number</param>
        /// <param name="dwEnrollNumber">User Number</param>
        /// <param name="faceIndex">Face Index : 0 to 9</param>
        /// <param name="strFaceData">Hexa Representation of Face Data</param>
        /// <param name="length">Length of Face Data</param>
        /// <returns>Return true if success</returns>
        public override bool SetFace(int machineNumber, int dwEnrollNumber, int faceIndex, string strFaceData, int length)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Set User information (intergrated or normally)
        /// </summary>
        /// <param name="dwEnrollNumber">Enroll Number</param>
        /// <param name="name">Name</param>
        /// <param name="password">Password</param>
        /// <param name="privilege">Privilege</param>
        /// <param name="enabled">Enable user?</param>
        /// <param name="RFIDCardnumber">RFID Number</param>
        /// <param name="startTime">Start in ACcess Schedule</param>
        /// <param name="endTime">End in Access Schedule</param>
        /// <returns>Return true if success</returns>
        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, 
            string startTime, string endTime)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return true;
            }
        }

        /// <summary>
        /// Set User information (intergrated or normally)
        /// </summary>
        /// <param name="dwEnrollNumber">Enroll Number</param>
        /// <param name="name">Name</param>
        /// <param name="password">Password</param>
        /// <param name="privilege">Privilege</param>
        /// <param name="enabled">Enable user?</param>
        /// <param name="RFIDCardnumber">RFID Number</param>
        /// <param name="hasAccess">Use device schedule</param>
        /// <param name="group">Schedule group</param>
        /// <param name="startTime">Start in ACcess Schedule</param>
        /// <param name="endTime">End in Access Schedule</param>
        /// <returns>Return true if success</returns>
        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, bool hasAccess, string group,
            string startTime, string endTime)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return true;
            }
        }
        
        public override DataTable GetUserInfo(int dwEnrollNumber)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                // Callers get null here rather than an empty table.
                return null;
            }
        }

        /// <summary>
        /// Get All user information from device(integrated or normally)
        /// </summary>
        /// <returns>DataTable with all users</returns>
        public override DataTable GetAllUserInfo()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return null;
            }
        }

        /// <summary>
        /// Get All user information from device(integrated or normally)
        /// </summary>
        /// <returns>DataTable with all users</returns>
        public override DataTable GetAllUserInfo(bool getFingerPrints, bool getFaces, bool getPalm)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                // Instead of null, this returns the table built by
                // AccessUtils.GenerateUserInformationTable, unlike the parameterless
                // GetAllUserInfo.
                return AccessUtils.AccessUtils.GenerateUserInformationTable();
            }
        }

        /// <summary>
        /// Get device information
        /// </summary>
        /// <param name="dwInfo">1 - Number of All enroll users in device | 2 - Number of Manager Enrolled | 3 - Number of Face Enrolled | 4 - Number of Palm Enrolled</param>
        /// <returns>Return Number of All Enrolled if dwInfo = 1
        /// Return Number of Admins if dwInfo = 2
        /// Return Number of Faces if dwInfo = 3
        /// Return array of Palms enrolled if dwInfo = 4 (bit 1 - first user palm)</returns>
        public override int GetDeviceInfo(int dwInfo)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                // -1 is the failure value, distinct from any count the caller asks for.
                return -1;
            }
        }

        /// <summary>
        /// Beep the buzzer
        /// </summary>
        /// <param name="delayMS">Delay in miliseconds</param>
        /// <returns>Return true if success</returns>
        public override bool Beep(int delayMS)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }

        }

        /// <summary>
        /// Play Sound on device
        /// </summary>
        /// <param name="index">Parameter index</param>
        /// <returns>Return true if success</returns>
        public override bool PlaySound(int index)
        {
            try
            {
                // No request is sent, and the call reports success without the error event.
                return true;
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Clear Text in LCD screen
        /// </summary>
        /// <returns>Return true if success</returns>
        public override bool ClearLCD()
        {
            try
            {
                // No request is sent, and the call reports success without the error event.
                return true;
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Write text in device screen (clear lcd before call writetolcd)
        /// </summary>
        /// <returns>Return true if success</returns>
        public override bool WriteToLCD(int row, int col, string text)
        {
            try
            {
                // No request is sent, and the call reports success without the error event.
                return true;
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Get Product Code From Device
        /// </summary>
        /// <returns></returns>
        public override string ProductCode()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return string.Empty;
            }
        }

        /// <summary>
        /// Check Device Status
        /// </summary>
        /// <param name="dwInfo">Status Value</param>
        /// <returns>Return value of requested status</returns>
        public override int GetDeviceStatus(int dwInfo)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                // -1 is the failure value returned for any requested status.
                return -1;
            }
        }

        /// <summary>
        /// Get All Log Data 
        /// </summary>
        /// <param name="byPeriod">If TRUE get by period of time</param>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">Start End</param>
        /// <returns>Return All log Data</returns>
        public override DataTable GetGeneralLogData(bool byPeriod, DateTime startDate, DateTime endDate)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                // Callers get null here rather than an empty table. GetNewRecords passes this null
                // on.
                return null;
            }
        }

        /// <summary>
        /// Delete Enroll Data 
        /// </summary>
        /// <param name="dwEnrollnumber">Enoll Number</param>
        /// <param name="dwBackupNumber">Finger Thumb ID</param>
        /// <returns>Return true if success</returns>
        public override bool DeleteEnrollData(int dwEnrollnumber, int dwBackupNumber)
        {
            // Returns true without sending anything and without raising the error event.
            return true;
        }

        /// <summary>
        /// Get Enroll Data 
        /// </summary>
        /// <param name="dwEnrollNumber">Enoll Number</param>
        /// <param name="dwEMachineNumber">MachineNumber</param>
        /// <param name="dwBackupNumber">Finger Thumb ID</param>
        /// <returns>Return true if success</returns>
        public override DataTable GetEnrollDataStr(int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return null;
            }
        }

        /// <summary>
        /// Clear All administrators on device
        /// </summary>
        /// <returns>Return true if success</returns>
        public override bool ClearAdministrators()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = DeviceConnections.DeviceConnection.LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Clear Log
        /// </summary>
        /// <param name="byPeriod">If True, delete by period</param>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <returns>Return true if success</returns>
        public override bool ClearLog(bool byPeriod, DateTime startDate, DateTime endDate)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Clear All Data
        /// </summary>
        /// <returns>Return true if success</returns>
        public override bool ClearAllData()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Pause Real Time Log, pass C# comaptibility.
        /// </summary>
        /// <param name="enable">Pause or not</param>
        /// <returns>True if success</returns>
        public override bool EnableDevice(bool enable)
        {
            try
            {
                // Reports success without sending anything to the board.
                return true;
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Set Card Number is device
        /// </summary>
        /// <param name="index">Index of user</param>
        /// <param name="cardNumber">Number of user card</param>
        public override void SetCardNumber(int index, uint cardNumber)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
            }
        }

        /// <summary>
        /// Refresh Data in device to show last changes
        /// </summary>
        /// <returns>Return true if success</returns>
        public override bool RefreshData()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Release All moviment in device (sends all moviment to device)
        /// </summary>
        /// <returns>true - if sucess false - then not sucess</returns>
        public override bool ReleaseMovimentsOnBuffer()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Set User Time Zone
        /// </summary>
        /// <param name="enrollNumber">Enroll Number</param>
        /// <param name="timeZoneIds">TimeZone List</param>
        /// <returns>True if success</returns>
        public override bool SetUserTZ(int enrollNumber, ArrayList timeZoneIds)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Allow user to access devices
        /// </summary>
        /// <param name="enrollNumber">User enrollnumber (PIN) to allow access</param>
        /// <param name="enable">If true, allow user to access the device</param>
        /// <returns>True if success</returns>
        public override bool EnableUser(int enrollNumber, bool enable)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Set Group Number of User
        /// </summary>
        /// <param name="enrollNumber">Enroll Numner</param>
        /// <param name="userGroup">Group Number</param>
        /// <returns>True if Success</returns>
        public override bool SetUserGroup(int enrollNumber, string idGroup, int userGroup)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Set Group Time Zone
        /// </summary>
        /// <param name="groupId">Group Number</param>
        /// <param name="timeZoneIds">Time Zone List (array)</param>
        /// <returns>True if success</returns>
        public override bool SetGroupTZ(int groupId, ArrayList timeZoneIds)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Set Time Zone Information
        /// </summary>
        /// <param name="timeZoneNumber">Time Zone Number</param>
        /// <param name="weekTimeZone">Week Representation in array list</param>
        /// <returns>True if success</returns>
        public override bool SetTZInfo(int timeZoneNumber, Hashtable weekTimeZone)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Set User info
        /// </summary>
        /// <param name="enrollNumber">Enroll Number</param>
        /// <param name="name">Userv name</param>
        /// <param name="password">Password (PIN)</param>
        /// <param name="enabled">Enabled</param>
        /// <param name="privilege">Privilege</param>
        /// <param name="RFIDCardnumber">RFID Card number</param>
        /// <param name="numberOfFingers">Number of Fingers</param>
        /// <param name="templates">Template Array with all fingers of user</param>
        /// <returns>True if success</returns>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, 
            int numberOfFingers, byte[] templates, int rfidCustomID, byte[] faceTemplates)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Overload that adds a scheduleGroup argument to the previous one. It goes through the
        /// same error path as the other SetCompleteUserInfo overloads.
        /// </summary>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber,
            int numberOfFingers, byte[] templates, int rfidCustomID, int scheduleGroup, byte[] faceTemplates)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Set User info
        /// </summary>
        /// <param name="enrollNumber">Enroll Number</param>
        /// <param name="name">Userv name</param>
        /// <param name="password">Password (PIN)</param>
        /// <param name="enabled">Enabled</param>
        /// <param name="privilege">Privilege</param>
        /// <param name="RFIDCardnumber">RFID Card number</param>
        /// <param name="numberOfFingers">Number of Fingers</param>
        /// <param name="templates">Template Array with all fingers of user</param>
        /// <returns>True if success</returns>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, string RFIDCardnumber,
            int numberOfFingers, byte[] templates, int cardCustomID, int scheduleGroup, byte[] faceTemplates)
        {
            // Returns true without raising the error event, unlike the other SetCompleteUserInfo
            // overloads.
            return true;
        }

        /// <summary>
        /// Get All moviments saved in buffer that not are saved in HD or the last 4000 if size of buffer is bigger than maximum
        /// </summary>
        /// <returns></returns>
        public override DataTable GetNewRecords()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                // GetGeneralLogData raises the error event itself and returns null here, so the
                // caller of this method receives null.
                return GetGeneralLogData(false, DateTime.Now, DateTime.Now);
            }
        }

        /// <summary>
        /// Restart Device (powerOff->powerOn)
        /// </summary>
        /// <returns>True if success</returns>
        public override bool Restart()
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Unlock Door
        /// </summary>
        /// <param name="delay">Delay in seconds to wait before close door</param>
        /// <param name="doorNumber">Door Number (Usually Turnstile Uses door 2)</param>
        /// <returns>True if success</returns>
        public override bool UnlockDoor(int delay, int doorNumber)
        {
            try
            {
                bool success = doPost(doorNumber);
                if (success == true)
                {
                    // This overload does not use the timer. It relocks from its own thread after
                    // the delay and never touches doorToLock or dateLock, so a relock scheduled by
                    // the other overload is not affected.
                    System.Threading.ThreadStart starter = delegate
                    {
                        // As a background thread it does not keep the process alive. If the
                        // process ends during the sleep, the relock post is never sent.
                        Thread.CurrentThread.IsBackground = true;
                        // delay is in seconds and is multiplied into milliseconds. It must stay
                        // between 0 and 2147483 for the product to fit in an int and be a valid
                        // Sleep argument. For example, 5 gives 5000 ms.
                        Thread.Sleep(delay * 1000);
                        // The relay is posted a second time with the same request that opened it,
                        // and the result is ignored.
                        this.doPost(doorNumber);
                    };
                    // The thread is started only after the first post succeeded. The method
                    // returns without waiting for the relock.
                    new System.Threading.Thread(starter).Start();
                }
                return success;
            }
            catch (Exception)
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Sends one relay request, relays.cgi?relay=N, and discards the response body. It returns
        /// true only when a response came back. Failures are logged, not raised through
        /// ErrorConnectingDevice, and give false.
        /// </summary>
        private bool doPost(int doorNumber)
        {
            try
            {
                // This overwrites the shared HTTP_Req field, which ConnectEthernet also builds, so
                // it holds whichever URL was built last.
                HTTP_Req = "http://" + _ip + ":" + _port + "/relays.cgi?relay=" + doorNumber;
                relayWebRequest = System.Net.WebRequest.Create(HTTP_Req);
                // The same login and password as the status request are sent with every relay
                // request.
                relayWebRequest.Credentials = new NetworkCredential(_communicationLogin, _communicationPassword);
                relayWebRequest.Method = "POST";
                // The request carries no body. The relay number travels in the query string alone.
                relayWebRequest.ContentType = "";
                relayWebRequest.ContentLength = 0;
                // GetResponse throws for connection errors and for non-success HTTP status codes,
                // so both end in the catch and a false return.
                Stream dataStream = relayWebRequest.GetResponse().GetResponseStream();
                // Closing the response stream closes the response and frees its connection.
                // Without it, repeated posts to the same host can wait on an exhausted connection
                // pool.
                dataStream.Close();
                return true;
            }
            catch (Exception e)
            {
                // Only the log records the failure here. _lastError and the error event are left
                // untouched.
                LogMessage("Error do post to device: " + _ip, e);
            }
            return false;
        }
        
        /// <summary>
        /// Timer tick handler that finishes the relock started by UnlockDoor(string, int, int,
        /// bool). It does nothing until the relock time has passed. Then it posts the relay once
        /// and stops the timer.
        /// </summary>
        private void lockDoor(object sender, EventArgs e)
        {
            // A doorToLock of -1 means no relock is pending. Any tick seen in that state just
            // switches the timer off.
            if (doorToLock != -1)
            {
                // The check is strictly later-than and is made once per tick, so the relock is
                // sent up to about one interval late. For example, an unlock at 10:00:00 with a
                // delay of 5 sets dateLock to 10:00:05, and the relay is posted on the first tick
                // after that moment.
                if (DateTime.Now > dateLock)
                {
                    // The post result is not checked. The pending relock is cleared whether or not
                    // the request succeeded, so there is no retry.
                    doPost(doorToLock);
                    // Pushing dateLock ten years ahead means a tick that is still queued cannot
                    // match the time check before the next unlock sets a new time.
                    dateLock = DateTime.Now.AddYears(10);
                    // This resets the single relock slot, so the next tick takes the idle branch
                    // if the timer is re-enabled.
                    doorToLock = -1;
                    lockTimer.Enabled = false;
                    lockTimer.Stop();
                }
            }
            else
            {
                lockTimer.Enabled = false;
                lockTimer.Stop();
            }
        }

        public override bool ReadCard()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Set Time Zone
        /// </summary>
        /// <param name="idTimeZone">ID of Time Zone</param>
        /// <param name="Sun1">Sunday Time 1</param>
        /// <param name="Sun2">Sunday Time 2</param>
        /// <param name="Sun3">Sunday Time 3</param>
        /// <param name="Mon1">Monday Time 1</param>
        /// <param name="Mon2">Monday Time 2</param>
        /// <param name="Mon3">Monday Time 3</param>
        /// <param name="Tue1">Tuesday Time 1</param>
        /// <param name="Tue2">Tuesday Time 2</param>
        /// <param name="Tue3">Tuesday Time 3</param>
        /// <param name="Wed1">Wednesday Time 1</param>
        /// <param name="Wed2">Wednesday Time 2</param>
        /// <param name="Wed3">Wednesday Time 3</param>
        /// <param name="Thu1">Thursday Time 1</param>
        /// <param name="Thu2">Thursday Time 2</param>
        /// <param name="Thu3">Thursday Time 3</param>
        /// <param name="Fri1">Friday Time 1</param>
        /// <param name="Fri2">Friday Time 2</param>
        /// <param name="Fri3">Friday Time 3</param>
        /// <param name="Sat1">Saturday Time 1</param>
        /// <param name="Sat2">Saturday Time 2</param>
        /// <param name="Sat3">Saturday Time 3</param>
        /// <param name="Hol1Time1">Holiday 1 Time 1</param>
        /// <param name="Hol1Time2">Holiday 1 Time 2</param>
        /// <param name="Hol1Time3">Holiday 1 Time 3</param>
        /// <param name="Hol2Time1">Holiday 2 Time 1</param>
        /// <param name="Hol2Time2">Holiday 2 Time 2</param>
        /// <param name="Hol2Time3">Holiday 2 Time 3</param>
        /// <param name="Hol3Time1">Holiday 3 Time 1</param>
        /// <param name="Hol3Time2">Holiday 3 Time 2</param>
        /// <param name="Hol3Time3">Holiday 3 Time 3</param>
        /// <returns>True if success</returns>
        public override bool SetTimeZone(string idTimeZone,
            int Sun1, int Sun2, int Sun3, int Mon1, int Mon2, int Mon3,
            int Tue1, int Tue2, int Tue3, int Wed1, int Wed2, int Wed3,
            int Thu1, int Thu2, int Thu3, int Fri1, int Fri2, int Fri3,
            int Sat1, int Sat2, int Sat3,
            int Hol1Time1, int Hol1Time2, int Hol1Time3,
            int Hol2Time1, int Hol2Time2, int Hol2Time3,
            int Hol3Time1, int Hol3Time2, int Hol3Time3)
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Set User Authorization
        /// </summary>
        /// <param name="idEmployee">ID of employee</param>
        /// <param name="idTimeZone">ID of time zone to be controlled</param>
        /// <param name="AuthorizeDoorId">Authorized door (usually 1)</param>
        /// <returns>True if success</returns>
        public override bool SetUserAuthorize(string idEmployee, string idTimeZone, int AuthorizeDoorId)
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Set Enroll Data (Finger)
        /// </summary>
        /// <param name="dwEnrollNumber">Enroll Number</param>
        /// <param name="dwBackupNumber">Backup Number (Finger Index)</param>
        /// <param name="dwMachinePrivilege">Admin or Normal User</param>
        /// <param name="dwEnrollData">String template finger of user</param>
        /// <param name="dwPassword">By Password</param>
        /// <param name="templateBytes">byte[] array with template of finger</param>
        /// <param name="versionFingerPrint">ZK Fingerprint Version (8, 9 or 10)</param>
        /// <returns>Return true if success</returns>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege,
            string dwEnrollData, int dwPassword, byte[] templateBytes, int versionFingerPrint)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_CANT_READ_TEMPLATE;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Verify if device connection is NOK
        /// </summary>
        /// <returns></returns>
        public override bool CheckConnection()
        {
            // Reports the connection as fine without sending a request to the board.
            return true;
        }

        /// <summary>
        /// Read Tag (used when device only reads)
        /// </summary>
        /// <returns></returns>
        public override string ReadTag()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return "";
            }
        }

        /// <summary>
        /// Write Tag (used when device is exclusive of temperature)
        /// </summary>
        /// <param name="tagNumber">Tag to Write</param>
        /// <returns></returns>
        public override bool WriteTag(string tagNumber)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Start Enroll 1 User
        /// </summary>
        /// <param name="userId">Enroll Number</param>
        /// <param name="fingerID">Thumb ID</param>
        /// <returns>Return Template for user e finger</returns>
        public override byte[] StartEnrollWithReturn(int userId, int fingerID)
        {
            try
            {
                // Every call ends in the catch and returns null, so callers must check before
                // using the template.
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return null;
            }
        }

        /// <summary>
        /// Read Card and return this
        /// </summary>
        /// <returns>Return card readed</returns>
        public override string ReadCardWithReturn()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return "";
            }
        }

        /// <summary>
        /// Read System Information
        /// </summary>
        /// <returns></returns>
        public override string ReadSystemInfo()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return "";
            }
        }

        /// <summary>
        /// Read device config
        /// </summary>
        public override string ReadConfig()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return "";
            }
        }

        /// <summary>
        /// Set Config
        /// </summary>
        /// <param name="dhcp">Get IP by Dhcp?</param>
        /// <param name="useServer">Use Server Configuration</param>
        /// <param name="syncTime">Sync Time By Server?</param>
        /// <param name="ipAddress">IP of device statically</param>
        /// <param name="gateway">Gateway</param>
        /// <param name="subnetMask">Subnet</param>
        /// <param name="serverIP">IP of server to comm</param>
        /// <param name="port">Port of server</param>
        /// <returns>True if success</returns>
        public override bool SetConfigurations(bool dhcp, bool useServer, bool syncTime, string ipAddress, string gateway, string subnetMask, string serverIP, string port)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }

        }

        /// <summary>
        /// Set MultiCard INBio. InBio read two cards to authorize user (usually security only)
        /// </summary>
        /// <param name="index">Index of MultiCard configuration</param>
        /// <param name="doorId">Door Id</param>
        /// <param name="group1">Enroll Number of User that NEED to have in card </param>
        /// <param name="group2">Enroll Number of User that NEED to have in card </param>
        /// <param name="group3">Enroll Number of User that NEED to have in card </param>
        /// <param name="group4">Enroll Number of User that NEED to have in card </param>
        /// <param name="group5">Enroll Number of User that NEED to have in card </param>
        /// <returns>True if success</returns>
        public override bool setInbioMultiCard(string index, string doorId, string group1, string group2, string group3, string group4, string group5)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Delete MultiCard config on Inbio
        /// </summary>
        /// <param name="index">Index Number</param>
        /// <param name="group">Group of index</param>
        /// <returns></returns>
        public override bool deleteInbioMultiCard(string index, string group)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Set Palm Data
        /// </summary>
        /// <param name="machineNumber">Machine Number</param>
        /// <param name="dwEnrollNumber">Enroll Number</param>
        /// <param name="index">Index of Palm</param>
        /// <param name="template">Hexadecimal template of palm</param>
        /// <returns></returns>
        public override bool SetPalm(int machineNumber, int dwEnrollNumber, int index, string template)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Special Inbio Command
        /// </summary>
        /// <param name="type">Type of command</param>
        /// <param name="tableName">Table to Edit</param>
        /// <param name="data">Data to Send</param>
        /// <param name="filter">Filter of Search</param>
        /// <param name="options">Options of table to Edit</param>
        /// <param name="strResult">String Result</param>
        /// <returns>True if success and error in exception</returns>
        public override bool InbioData(int type, string tableName, string data, string filter, string options, out string strResult)
        {
            // An out parameter must be assigned on every path, the catch included, so it is set
            // before the try.
            strResult = "";
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.RTLOG_ERR_COMM_ERR;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Dummy Function for Inbio757/256
        /// </summary>
        /// <returns></returns>
        public override bool SendInbioInformation()
        {
            // Returns true without sending anything and without raising the error event.
            return true;
        }

        /// <summary>
        /// KMTronic Function
        /// </summary>
        /// <param name="path">File path</param>
        /// <returns></returns>
        public override string ScreenShot(string path)
        {
            // No screenshot is taken, and the empty string is returned without raising the error
            // event.
            return "";
        }

        /// <summary>
        /// KMTronic Function
        /// </summary>
        /// <returns></returns>
        public override bool SendTextLedPanel(int window, string text, string color, int font)
        {
            return true;
        }

        /// <summary>
        /// KMTronic Function
        /// </summary>
        /// <returns></returns>
        public override bool SendStaticTextLedPanel(int window, string text, string color, int font, int width, int height)
        {
            return true;
        }

        /// <summary>
        /// KMTronic Function
        /// </summary>
        /// <returns></returns>
        public override bool SendPictureLedPanel(int window, int width, int height, string picture)
        {
            return true;
        }

        /// <summary>
        /// KMTronic Function
        /// </summary>
        /// <returns></returns>
        public override bool SupremaRemoveDoor()
        {
            return true;
        }

        /// <summary>
        /// KMTronic Function
        /// </summary>
        /// <returns></returns>
        public override bool SupremaAddDoor(string doorName, int timeout, int relay)
        {
            return true;
        }

        /// <summary>
        /// KMTronic Function
        /// </summary>
        /// <returns></returns>
        public override bool SupremaAuthConfig(string authMode, bool useServerMatching, bool useFullAccess, int authTimeout)
        {
            return true;
        }
    }
}
