using System;
using System.Windows.Forms;

namespace LasMk2Explorer
{
    public class Form4 : Form
    {
        public static string strProductionOrder = "";
        public static string strShipMentDate = "";
        public static string strOutputDirectory = "";
    }
}
