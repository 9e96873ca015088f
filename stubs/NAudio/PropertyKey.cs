using System;

namespace NAudio.CoreAudioApi
{
    /// <summary>
    /// Stand-in for a Core Audio property key.
    /// </summary>
    public struct PropertyKey
    {
        public readonly Guid formatId;
        public readonly int propertyId;

        public PropertyKey(Guid formatId, int propertyId)
        {
            this.formatId = formatId;
            this.propertyId = propertyId;
        }
    }
}
