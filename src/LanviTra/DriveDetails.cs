/*
 * Reports each logical drive from DriveInfo.GetDrives as an HTML block with its type and
 * readiness, and, for ready drives, its label, file system and sizes formatted by
 * NumberFormats.FormatBytes. The make/model comes from GetDriveModel, which walks WMI associations
 * from the logical disk to its partition and from the partition to the physical disk drive. An
 * exception while describing one drive ends that drive's block, and later drives are still listed.
 * With no drives, the result is null.
 */
using System;
using System.Linq;
using System.Management;
using System.IO;

namespace LanviTra
{
    sealed class DriveDetails
        {
            public static string GetDriveDetails()
            {
                double AvailableSpace;
                double UsedSpace;
                double FreeSpace;
                string model;
                string retStr = null;

                foreach (DriveInfo d in DriveInfo.GetDrives())
                {
                    try
                    {
                        // A name such as "D:\" gives the heading letter "D".
                        retStr = retStr + "<span style=\"background:#DCDCDC\"><b>Drive Letter: " + d.Name.ToUpper().Substring(0, 1) + "</b></span><br>\n";
                        //Make/model is classified data so might not always be displayed

                        model = GetDriveModel(d.Name.ToUpper().Substring(0, Math.Min(2, d.Name.Length)));
                        // GetDriveModel received the first two characters, e.g. "D:" from "D:\",
                        // with Math.Min covering a shorter name. An empty model means no
                        // partition-to-disk association was found. The same WMI walk is run a
                        // second time to produce the text.
                        if (model != "")
                            retStr = retStr + "Make/Model: " + GetDriveModel(d.Name.ToUpper().Substring(0, Math.Min(2, d.Name.Length))) + "<br>\n";
                        else
                            retStr = retStr + "Make/Model: Data not available<br>\n";

                        retStr = retStr + "Drive Type: " + d.DriveType.ToString() + "<br>\n";
                        retStr = retStr + "Drive Status: " + ((d.IsReady == true) ? "Ready" : "<font color=\"#990033\">Not ready or no media present</font>") + "<br>\n";
                        // The size and label properties are read only when the drive is ready,
                        // because a drive without media cannot report them.
                        if (d.IsReady == true)
                        {
                            // AvailableSpace holds the total size, so FreeSpace works out to
                            // TotalFreeSpace. For example, 500 GB total with 120 GB free gives 380
                            // GB used and 120 GB remaining.
                            AvailableSpace = d.TotalSize;
                            UsedSpace = d.TotalSize - d.TotalFreeSpace;
                            FreeSpace = AvailableSpace - UsedSpace;
                            retStr = retStr + "Volume Label: " + d.VolumeLabel + "<br>\n";
                            retStr = retStr + "Drive Format: " + d.DriveFormat + "<br>\n";
                            retStr = retStr + "Total Available Disk Space: " + NumberFormats.FormatBytes(AvailableSpace) + "<br>\n";
                            retStr = retStr + "Used Disk Space: " + NumberFormats.FormatBytes(UsedSpace) + "<br>\n";
                            retStr = retStr + "Remaining Disk Space: " + NumberFormats.FormatBytes(FreeSpace) + "<br>\n";
                        }
                    }
                    catch
                    {
                        //Some devices such as Floppy drives or card readers may give an unhandled exception here if they have no media
                    }
                }
                // Null if GetDrives returned nothing.
                return retStr;
            }

            /// <summary>
            /// Get the drive make and model from the logical disk ID (e.g. D:)
            /// </summary>
            private static string GetDriveModel(string logicalDiskId)
            {
                string model = string.Empty;
                // The ID is placed into the WQL text as-is, so it must be in the "X:" form that
                // Win32_LogicalDisk.DeviceID uses.
                string wmiQString = "ASSOCIATORS OF {Win32_LogicalDisk.DeviceID='" + logicalDiskId + "'} WHERE AssocClass = Win32_LogicalDiskToPartition";

                ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(wmiQString);
                ManagementObjectCollection logicalDisks = oSearcher.Get();

                foreach (ManagementObject oReturn in logicalDisks)
                {
                    // Second hop: from each partition found, move on to the physical disk drives
                    // associated with it.
                    wmiQString = "ASSOCIATORS OF {Win32_DiskPartition.DeviceID='" + oReturn["DeviceID"] +
                                 "'} WHERE AssocClass = Win32_DiskDriveToDiskPartition";

                    // The previous searcher is disposed before the variable is reassigned. The
                    // last one is disposed after the loops.
                    oSearcher.Dispose();
                    oSearcher = new ManagementObjectSearcher(wmiQString);

                    ManagementObjectCollection partitions = oSearcher.Get();
                    foreach (ManagementObject oReturn2 in partitions)
                    {
                        // If several drives match, the model from the last one is kept. A null
                        // Model throws out of this method, and GetDriveDetails' catch then ends
                        // that drive's block right after its heading.
                        model = oReturn2["Model"].ToString();
                    }
                    partitions.Dispose();
                }
                logicalDisks.Dispose();
                oSearcher.Dispose();

                return model;
            }
            
        }
}
