/*
 * Keeps one static, shared array of DeviceRecord items for displays; CreateItems builds it and
 * Count reports its size.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace LasMk2Explorer
{
    public static class Display
    {
        //
        // Return the number of connected displays
        //
        public static int Count
        {
            get
            {
              // Returns 0 until CreateItems has assigned Items.
              if (Display.Items != null)
                return Display.Items.Length;
              
              return 0;
            }
        }

        //
        // Create an array of DeviceRecord
        //
        public static bool CreateItems(int max_items)
        {
            try
            {
                Items = new LasMk2Explorer.DeviceRecord[max_items];
                for (int i = 0; i < max_items; i++)
                {
                    Items[i] = new LasMk2Explorer.DeviceRecord();
                    Items[i].Clear();
                    // IDs start at 1, so items 0, 1 and 2 get IDs 1, 2 and 3.
                    Items[i].iDisplayID = i + 1;
                }
            }
            catch (Exception) 
            {
            }
            // Exceptions are swallowed, and success is reported only by comparing Count with the
            // requested size.
            return (Count == max_items);  //ALl went well?
        }

        //-------------------------------------------------------------------------
        public static DeviceRecord[] Items;
    }

}
