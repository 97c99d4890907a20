using System;
using System.Collections;
using System.Data;

namespace DeviceConnections
{
    /// <summary>
    /// Base of every device that the time-attendance and access-control program drives
    /// </summary>
    public abstract class DeviceConnection
    {
        /// <summary>
        /// Error codes of the last failed operation
        /// </summary>
        public enum LastError
        {
            RTLOG_ERR_CANT_READ_TEMPLATE,
            RTLOG_ERR_TCPIP_COMM,
            IDF_ERR_NORMAL_COMM,
            RTLOG_ERR_COMM_ERR,
            RTLOG_ERR_OPEN
        }

        protected string _idDevice;
        protected string _name;
        protected string _ip;
        protected int _port;
        protected string _communicationLogin;
        protected string _communicationPassword;
        protected bool _connected;
        protected LastError _lastError;
        protected string _lastErrorString;
        protected DevicesType _deviceType;
        protected TimeTrackDevicesType _timeTrackDeviceType;

        /// <summary>
        /// Raised with the device and the error text each time an operation fails
        /// </summary>
        public DeviceConnErrorEventHandler ErrorConnectingDevice = delegate { };

        public DeviceConnection(string idDevice, string name,
                                string location, string ip, int port, bool enable,
                                string communicationLogin, string communicationPassword, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport,
                                bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards,
                                bool useGroups, int addHoursInDaylightSavings, int deviceTimeZone,
                                int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice)
        {
            _idDevice = idDevice;
            _name = name;
            _ip = ip;
            _port = port;
            _communicationLogin = communicationLogin;
            _communicationPassword = communicationPassword;
        }

        /// <summary>
        /// Device connection state
        /// </summary>
        public bool Connected
        {
            get { return _connected; }
            set { _connected = value; }
        }

        /// <summary>
        /// Readable message of the last error
        /// </summary>
        /// <returns>Return the message of _lastError</returns>
        public string GetStringFromLastError()
        {
            switch (_lastError)
            {
                case LastError.RTLOG_ERR_CANT_READ_TEMPLATE:
                    return "Can't read template from device";
                case LastError.RTLOG_ERR_TCPIP_COMM:
                    return "TCP/IP communication error";
                case LastError.IDF_ERR_NORMAL_COMM:
                    return "Normal communication error";
                case LastError.RTLOG_ERR_COMM_ERR:
                    return "Communication error";
                case LastError.RTLOG_ERR_OPEN:
                default:
                    return "Can't open device";
            }
        }

        /// <summary>
        /// Write a time-stamped message of this device to the console
        /// </summary>
        /// <param name="message">Message</param>
        public void LogMessage(string message)
        {
            Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + _name + "] " + message);
        }

        /// <summary>
        /// Write a time-stamped message of this device and the exception's message to the console
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="e">Exception</param>
        public void LogMessage(string message, Exception e)
        {
            LogMessage(message + " : " + e.Message);
        }

        /// <summary>
        /// Open TCP/IP Connection
        /// </summary>
        public abstract bool ConnectEthernet();

        /// <summary>
        /// Close Connection
        /// </summary>
        public abstract bool Disconnect();

        /// <summary>
        /// Restart Device
        /// </summary>
        public abstract bool Restart(string idDevices);

        /// <summary>
        /// Open Door
        /// </summary>
        public abstract bool UnlockDoor(string idDevices, int delay, int doorNumber, bool manualClosing);

        /// <summary>
        /// Read all templates stored on device
        /// </summary>
        public abstract string ReadFingerPrint();

        /// <summary>
        /// Read all templates stored on device
        /// </summary>
        public abstract DataTable ReadFingerPrintZKUSBv10();

        /// <summary>
        /// Switch Relay ON or OFF
        /// </summary>
        public abstract bool SwitchRelay(string idDevice, int doorNumber, bool activate);

        /// <summary>
        /// Loader SDK
        /// </summary>
        public abstract bool InitSDK();

        /// <summary>
        /// Set Access Period of Time
        /// </summary>
        public abstract bool SetAccessPeriodOfTime(DateTime startTime1, DateTime stopTime1, DateTime startTime2, DateTime stopTime2, DateTime startTime3, DateTime stopTime3);

        /// <summary>
        /// Remove ID from Hash Table
        /// </summary>
        public abstract bool RemoveIDFromHashTable(string key);

        /// <summary>
        /// Get firmware version
        /// </summary>
        public abstract string FirmwareVersion();

        /// <summary>
        /// Set Time in Device (according to time on PC)
        /// </summary>
        public abstract bool SetDeviceTime(int timeZoneGMT);

        /// <summary>
        /// Start Real Time Reads (Super Log Data)
        /// </summary>
        public abstract bool StartRealTimeReads();

        /// <summary>
        /// Stop Real Time Reads
        /// </summary>
        public abstract bool StopRealTimeReads();

        /// <summary>
        /// Open COM Port Connection
        /// </summary>
        public abstract bool ConnectCOM();

        /// <summary>
        /// Cancel Operation
        /// </summary>
        public abstract bool CancelOperation();

        /// <summary>
        /// Start Indentify Mode (used when enroll an user in device (prepare device to read the finger))
        /// </summary>
        public abstract bool StartIdentifyMode();

        /// <summary>
        /// Start Enroll 1 User
        /// </summary>
        public abstract bool StartEnroll(int userId, int fingerID);

        /// <summary>
        /// Set Enroll Data
        /// </summary>
        public abstract bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege,
            string dwEnrollData, int dwPassword);

        /// <summary>
        /// Set Enroll Data
        /// </summary>
        public abstract bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege,
            string dwEnrollData, int dwPassword, byte[] templateBytes);

        /// <summary>
        /// Set Face in device
        /// </summary>
        public abstract bool SetFace(int machineNumber, int dwEnrollNumber, int faceIndex, string strFaceData, int length);

        /// <summary>
        /// Set User information (intergrated or normally)
        /// </summary>
        public abstract bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber,
            string startTime, string endTime);

        /// <summary>
        /// Set User information (intergrated or normally)
        /// </summary>
        public abstract bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, bool hasAccess, string group,
            string startTime, string endTime);

        /// <summary>
        /// Get one user information from device
        /// </summary>
        public abstract DataTable GetUserInfo(int dwEnrollNumber);

        /// <summary>
        /// Get All user information from device(integrated or normally)
        /// </summary>
        public abstract DataTable GetAllUserInfo();

        /// <summary>
        /// Get All user information from device(integrated or normally)
        /// </summary>
        public abstract DataTable GetAllUserInfo(bool getFingerPrints, bool getFaces, bool getPalm);

        /// <summary>
        /// Get device information
        /// </summary>
        public abstract int GetDeviceInfo(int dwInfo);

        /// <summary>
        /// Beep the buzzer
        /// </summary>
        public abstract bool Beep(int delayMS);

        /// <summary>
        /// Play Sound on device
        /// </summary>
        public abstract bool PlaySound(int index);

        /// <summary>
        /// Clear Text in LCD screen
        /// </summary>
        public abstract bool ClearLCD();

        /// <summary>
        /// Write text in device screen (clear lcd before call writetolcd)
        /// </summary>
        public abstract bool WriteToLCD(int row, int col, string text);

        /// <summary>
        /// Get Product Code From Device
        /// </summary>
        public abstract string ProductCode();

        /// <summary>
        /// Check Device Status
        /// </summary>
        public abstract int GetDeviceStatus(int dwInfo);

        /// <summary>
        /// Get All Log Data
        /// </summary>
        public abstract DataTable GetGeneralLogData(bool byPeriod, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Delete Enroll Data
        /// </summary>
        public abstract bool DeleteEnrollData(int dwEnrollnumber, int dwBackupNumber);

        /// <summary>
        /// Get Enroll Data
        /// </summary>
        public abstract DataTable GetEnrollDataStr(int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber);

        /// <summary>
        /// Clear All administrators on device
        /// </summary>
        public abstract bool ClearAdministrators();

        /// <summary>
        /// Clear Log
        /// </summary>
        public abstract bool ClearLog(bool byPeriod, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Clear All Data
        /// </summary>
        public abstract bool ClearAllData();

        /// <summary>
        /// Pause Real Time Log, pass C# comaptibility.
        /// </summary>
        public abstract bool EnableDevice(bool enable);

        /// <summary>
        /// Set Card Number is device
        /// </summary>
        public abstract void SetCardNumber(int index, uint cardNumber);

        /// <summary>
        /// Refresh Data in device to show last changes
        /// </summary>
        public abstract bool RefreshData();

        /// <summary>
        /// Release All moviment in device (sends all moviment to device)
        /// </summary>
        public abstract bool ReleaseMovimentsOnBuffer();

        /// <summary>
        /// Set User Time Zone
        /// </summary>
        public abstract bool SetUserTZ(int enrollNumber, ArrayList timeZoneIds);

        /// <summary>
        /// Allow user to access devices
        /// </summary>
        public abstract bool EnableUser(int enrollNumber, bool enable);

        /// <summary>
        /// Set Group Number of User
        /// </summary>
        public abstract bool SetUserGroup(int enrollNumber, string idGroup, int userGroup);

        /// <summary>
        /// Set Group Time Zone
        /// </summary>
        public abstract bool SetGroupTZ(int groupId, ArrayList timeZoneIds);

        /// <summary>
        /// Set Time Zone Information
        /// </summary>
        public abstract bool SetTZInfo(int timeZoneNumber, Hashtable weekTimeZone);

        /// <summary>
        /// Set User info
        /// </summary>
        public abstract bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber,
            int numberOfFingers, byte[] templates, int rfidCustomID, byte[] faceTemplates);

        /// <summary>
        /// Set User info
        /// </summary>
        public abstract bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber,
            int numberOfFingers, byte[] templates, int rfidCustomID, int scheduleGroup, byte[] faceTemplates);

        /// <summary>
        /// Set User info
        /// </summary>
        public abstract bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, string RFIDCardnumber,
            int numberOfFingers, byte[] templates, int cardCustomID, int scheduleGroup, byte[] faceTemplates);

        /// <summary>
        /// Get All moviments saved in buffer that not are saved in HD or the last 4000 if size of buffer is bigger than maximum
        /// </summary>
        public abstract DataTable GetNewRecords();

        /// <summary>
        /// Restart Device (powerOff->powerOn)
        /// </summary>
        public abstract bool Restart();

        /// <summary>
        /// Unlock Door
        /// </summary>
        public abstract bool UnlockDoor(int delay, int doorNumber);

        /// <summary>
        /// Read Card
        /// </summary>
        public abstract bool ReadCard();

        /// <summary>
        /// Set Time Zone
        /// </summary>
        public abstract bool SetTimeZone(string idTimeZone,
            int Sun1, int Sun2, int Sun3, int Mon1, int Mon2, int Mon3,
            int Tue1, int Tue2, int Tue3, int Wed1, int Wed2, int Wed3,
            int Thu1, int Thu2, int Thu3, int Fri1, int Fri2, int Fri3,
            int Sat1, int Sat2, int Sat3,
            int Hol1Time1, int Hol1Time2, int Hol1Time3,
            int Hol2Time1, int Hol2Time2, int Hol2Time3,
            int Hol3Time1, int Hol3Time2, int Hol3Time3);

        /// <summary>
        /// Set User Authorization
        /// </summary>
        public abstract bool SetUserAuthorize(string idEmployee, string idTimeZone, int AuthorizeDoorId);

        /// <summary>
        /// Set Enroll Data (Finger)
        /// </summary>
        public abstract bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege,
            string dwEnrollData, int dwPassword, byte[] templateBytes, int versionFingerPrint);

        /// <summary>
        /// Verify if device connection is NOK
        /// </summary>
        public abstract bool CheckConnection();

        /// <summary>
        /// Read Tag (used when device only reads)
        /// </summary>
        public abstract string ReadTag();

        /// <summary>
        /// Write Tag (used when device is exclusive of temperature)
        /// </summary>
        public abstract bool WriteTag(string tagNumber);

        /// <summary>
        /// Start Enroll 1 User
        /// </summary>
        public abstract byte[] StartEnrollWithReturn(int userId, int fingerID);

        /// <summary>
        /// Read Card and return this
        /// </summary>
        public abstract string ReadCardWithReturn();

        /// <summary>
        /// Read System Information
        /// </summary>
        public abstract string ReadSystemInfo();

        /// <summary>
        /// Read device config
        /// </summary>
        public abstract string ReadConfig();

        /// <summary>
        /// Set Config
        /// </summary>
        public abstract bool SetConfigurations(bool dhcp, bool useServer, bool syncTime, string ipAddress, string gateway, string subnetMask, string serverIP, string port);

        /// <summary>
        /// Set MultiCard INBio. InBio read two cards to authorize user (usually security only)
        /// </summary>
        public abstract bool setInbioMultiCard(string index, string doorId, string group1, string group2, string group3, string group4, string group5);

        /// <summary>
        /// Delete MultiCard config on Inbio
        /// </summary>
        public abstract bool deleteInbioMultiCard(string index, string group);

        /// <summary>
        /// Set Palm Data
        /// </summary>
        public abstract bool SetPalm(int machineNumber, int dwEnrollNumber, int index, string template);

        /// <summary>
        /// Special Inbio Command
        /// </summary>
        public abstract bool InbioData(int type, string tableName, string data, string filter, string options, out string strResult);

        /// <summary>
        /// Dummy Function for Inbio757/256
        /// </summary>
        public abstract bool SendInbioInformation();

        /// <summary>
        /// Take a screen shot of device screen
        /// </summary>
        public abstract string ScreenShot(string path);

        /// <summary>
        /// Send text to LED panel window
        /// </summary>
        public abstract bool SendTextLedPanel(int window, string text, string color, int font);

        /// <summary>
        /// Send static text to LED panel window
        /// </summary>
        public abstract bool SendStaticTextLedPanel(int window, string text, string color, int font, int width, int height);

        /// <summary>
        /// Send picture to LED panel window
        /// </summary>
        public abstract bool SendPictureLedPanel(int window, int width, int height, string picture);

        /// <summary>
        /// Remove door from Suprema device
        /// </summary>
        public abstract bool SupremaRemoveDoor();

        /// <summary>
        /// Add door to Suprema device
        /// </summary>
        public abstract bool SupremaAddDoor(string doorName, int timeout, int relay);

        /// <summary>
        /// Set Suprema authentication configuration
        /// </summary>
        public abstract bool SupremaAuthConfig(string authMode, bool useServerMatching, bool useFullAccess, int authTimeout);
    }
}
