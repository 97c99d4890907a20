using System.Data;

namespace AccessUtils
{
    /// <summary>
    /// Helpers shared by the device connectors
    /// </summary>
    public static class AccessUtils
    {
        /// <summary>
        /// Generate the table of user information read from a device
        /// </summary>
        /// <returns>Return an empty DataTable with a column for each user field</returns>
        public static DataTable GenerateUserInformationTable()
        {
            DataTable table = new DataTable("UserInformation");
            table.Columns.Add("EnrollNumber", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Password", typeof(string));
            table.Columns.Add("Privilege", typeof(int));
            table.Columns.Add("Enabled", typeof(bool));
            table.Columns.Add("RFIDCardNumber", typeof(string));
            table.Columns.Add("CardCustomID", typeof(int));
            table.Columns.Add("HasAccess", typeof(bool));
            table.Columns.Add("Group", typeof(string));
            table.Columns.Add("ScheduleGroup", typeof(int));
            table.Columns.Add("StartTime", typeof(string));
            table.Columns.Add("EndTime", typeof(string));
            table.Columns.Add("NumberOfFingers", typeof(int));
            table.Columns.Add("Templates", typeof(byte[]));
            table.Columns.Add("FaceTemplates", typeof(byte[]));
            return table;
        }
    }
}
