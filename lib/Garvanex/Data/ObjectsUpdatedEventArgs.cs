/*
 * Carries an update request together with the result returned for it; the constructor sets both.
 */
using System;
using CentralServer;

namespace Garvanex.Data
{
    public class ObjectsUpdatedEventArgs : EventArgs
    {
        public ObjectsUpdatedEventArgs(UpdateRequest request, UpdateResult result)
        {
            Request = request;
            Result = result;
        }

        public UpdateRequest Request { get; private set; }

        public UpdateResult Result { get; private set; }
    }
}
