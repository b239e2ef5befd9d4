namespace LasMk2Explorer
{
    using System.Windows.Forms;
    partial class Form1
    {
        private void InitializeComponentPart4()
        {
        }
    }
}
