/*
 * Declares an empty AppData class that holds no state or behaviour.
 */
namespace LasMk2Explorer
{
    class AppData
    {
        public AppData()
        {
        }
    }



}
