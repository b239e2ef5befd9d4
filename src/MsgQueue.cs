/*
 * Fixed-size circular queue of strings that keeps one slot empty, so equal read and write indexes
 * mean empty and a write index just behind the read index means full.
 */
using System;

namespace LasMk2Explorer {
    public class MsgQueue {

        private int QueueSize = 1;
        public int iReadPtr, iWritePtr;
        public String[] strMessages; // Array string 

        /// <summary>
        /// Capacity is one less than isize, so 4 holds three messages; a size of 1 or less leaves a
        /// queue in which Write always returns false.
        /// </summary>
        public MsgQueue(int isize) {
            if (isize <= 1) {
                isize = 1;
            }

            QueueSize = isize;
            strMessages = new String[isize]; 
            Clear();
        }

        public void Clear() {

            for (int z = 0; z < strMessages.Length; z++) {
                strMessages[z] = "";
            }

            iReadPtr = iWritePtr = 0;
        }

        public bool IsFull() {
            int iNext = (iWritePtr + 1) % QueueSize;

            if (iNext == iReadPtr) {
                return true;
            }

            return false;
        }

        public bool IsEmpty() {

            if (iWritePtr == iReadPtr) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// When full, returns false and drops the new message, so queued entries are never
        /// overwritten.
        /// </summary>
        public bool Write(string str_message) {
            int iNext = (iWritePtr + 1) % QueueSize;

            if (iNext != iReadPtr) {
                strMessages[iWritePtr] = str_message;
                iWritePtr = iNext;
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Peeks without moving; ReadFirst followed by ReadNext matches one Read, and both give
        /// null or false when empty.
        /// </summary>
        public String ReadFirst() {
            if (iReadPtr != iWritePtr) {
                return strMessages[iReadPtr];
            }

            return null;
        }


        public bool ReadNext() {

            if (iReadPtr != iWritePtr) {
                iReadPtr = (iReadPtr + 1) % QueueSize;
                return true;
            }

            return false;
        }


        public String Read() {
            String strMessage="";

            if (iReadPtr != iWritePtr) {

                // get message
                strMessage = strMessages[iReadPtr];

                // advance counter
                iReadPtr = (iReadPtr + 1) % QueueSize;

                return strMessage;
            } else {
                return null;
            }

        }
    }
}
