/*
 * Holds no state or behaviour; its only member is an empty constructor.
 */
using System.IO.Ports;

namespace LasMk2Explorer {
    public class MySerial {

        public MySerial() {
        }
    }
}
