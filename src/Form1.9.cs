namespace LasMk2Explorer
{
    public partial class Form1
    {
        private void UpdateChart(ePlotID plot, int iDevice)
        {
        }

        private void StopTestMode()
        {
        }
    }
}
