/*
 * Declares, inside the main form class, the integer-backed list of plot kinds: NONE is 0, and
 * twelve other kinds are numbered 1 to 12, with the ALL_ kinds taking 7 to 12.
 */
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.IO.Ports;


namespace LasMk2Explorer
{
    public partial class Form1 : Form
    {
        private enum ePlotID : int {
            NONE = 0,
            CN2_HFREE = 1,
            CN2_DB = 2,
            TEMP_WINDSPEED = 3,
            SIGNAL_LEVEL_UDVAR = 4,
            CN2_REF_VS_CN2_DEVICE = 5,
            TODO_AVERAGE_SIGNAL_LEVEL = 6,
            ALL_CN2 = 7,
            ALL_CN2_DB = 8,
            ALL_HFREE = 9,
            ALL_SIGNAL_LEVEL = 10,
            ALL_CN2_REF_VS_CN2_DEVICE = 11,
            TODO_ALL_AVERAGE_SIGNAL_LEVEL = 12,
        }
    }
}
