// Stand-in for the client library's CentralServerClient.Channel: a channel opened for live video, with
// the stream (substream) it takes. Quanelin.Channel (what a video domain opens) is one.
using System;

namespace CentralServerClient
{
    public class Channel : IDisposable
    {
        protected Channel(int id)
        {
            Id = id;
        }

        public int Id { get; private set; }

        public Quanelin.SubstreamMode SubstreamMode { get; private set; }

        public void SetSubstreamMode(Quanelin.SubstreamMode mode)
        {
            SubstreamMode = mode;
        }

        public virtual void Dispose()
        {
        }
    }
}
