/*
 * Runs the encode, print, decode and print cycle for one ReportSettings and one UserInfo, writing
 * each encoded string to the console, then the fields read back from it.
 */
using System;

namespace Auction.CommonUtils
{
    public static class Program
    {
        public static void Main()
        {
            string settings = new ReportSettings("ann", 30, 5, 7, "landscape").GetAs64BaseString();
            Console.WriteLine(settings);
            // The decoded result must be cast to the type that was encoded; a mismatch throws
            // InvalidCastException here.
            var rs = (ReportSettings)SerializableAs64BaseString.CreateFrom64BaseString(settings);
            Console.WriteLine("UserName={0} PoolTimeout={1} RightMargin={2} LeftMargin={3} options={4}",
                rs.UserName, rs.PoolTimeout, rs.RightMargin, rs.LeftMargin, rs.options);

            string user = new UserInfo("SN-1", "Auction", 2, "M-9").GetAs64BaseString();
            Console.WriteLine(user);
            var ui = (UserInfo)SerializableAs64BaseString.CreateFrom64BaseString(user);
            Console.WriteLine("SerNum={0} ProductName={1} LicLevel={2} MachineId={3}",
                ui.SerNum, ui.ProductName, ui.LicLevel, ui.MachineId);
        }
    }
}
