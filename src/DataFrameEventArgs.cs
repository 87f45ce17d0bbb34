/*
 * Carries one received frame to event subscribers: the command code taken from it and the raw
 * frame bytes, both fixed once constructed.
 */
using System;

namespace TORMENEX
{
    class DataFrameEventArgs : EventArgs
    {
        public readonly byte cmdCode;
        public readonly byte[] dataFrame;

        /// <summary>
        /// Constructor for a DataFrameEventArgs object.
        /// </summary>
        public DataFrameEventArgs(byte cmdCode, byte[] dataFrame)
        {
            this.cmdCode = cmdCode;
            this.dataFrame = dataFrame;
        }


    }
}
