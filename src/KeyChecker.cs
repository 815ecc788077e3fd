/*
 * Derives an integer serial from the physical address of the first network interface reported as
 * up. An entered number is accepted when it equals a fixed integer formula applied to that serial.
 * GenerateKey and CheckKey apply the same formula, so a key matches only where GetSerial yields
 * the serial it was generated from.
 */
using System;
using System.Net.NetworkInformation;

namespace PurchaseOrderCreater
{
    static class KeyChecker
    {
        public static bool CheckKey(long key)
        {
            int serial = 0;
            serial = GetSerial();
            // The formula uses int arithmetic with integer division and is widened to long only
            // for the comparison. Serial 6 gives 48 + 20 + 113 * 2 = 294. A serial of 0 throws
            // DivideByZeroException.
            return ((serial * 8) + (123 / serial) + 113 * ( serial / 3)) == key;
        }

        public static long GenerateKey(int serial)
        {
            int serial2 = serial;
            // Must stay identical to the expression in CheckKey, or generated keys stop matching.
            return ((serial2 * 8) + (123 / serial2) + 113 * (serial2 / 3));
        }

        public static int GetSerial()
        {
            int serial = 0;
            string mac = "";
            // Only the first interface in the order GetAllNetworkInterfaces returns with status Up
            // is used. If none is up, mac stays empty and the serial is 0.
            foreach(NetworkInterface netInter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if(netInter.OperationalStatus == OperationalStatus.Up)
                {
                    // PhysicalAddress.ToString yields uppercase hex digits with no separators.
                    mac += netInter.GetPhysicalAddress().ToString();
                    break;
                }
            }
            for(int i=0;i< mac.Length;i++)
            {
                char c = mac[i];
                if (Char.IsNumber(c))
                {
                    // Each step doubles the running total and adds a term weighted by twice the
                    // position. Convert.ToInt32(char) gives the character code, so '0' adds 48 *
                    // (i * 2), and index 0 adds nothing beyond doubling.
                    serial += serial + Convert.ToInt32(c) * (i * 2);
                }
                else if (Char.IsLetter(c))
                {
                    // The letters A to F add their hex values, 10 to 15, rather than character
                    // codes. Other letters neither add nor double. For "0A": '0' leaves 0, then
                    // 'A' gives 0 + 0 + 10 * 2 = 20.
                    if(c == 'A')
                    {
                        serial += serial + 10 * (i * 2);
                    }
                    else if (c == 'B')
                    {
                        serial += serial + (11) * (i * 2);
                    }
                    else if (c == 'C')
                    {
                        serial += serial + ( 12) * (i * 2);
                    }
                    else if (c == 'D')
                    {
                        serial += serial + ( 13) * (i * 2);
                    }
                    else if (c == 'E')
                    {
                        serial += serial + ( 14) * (i * 2);
                    }
                    else if (c == 'F')
                    {
                        serial += serial + ( 15) * (i * 2);
                    }
                        
                }
            }

            return serial;
        }
    }
}
