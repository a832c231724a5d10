using CalmeLio.Common.PelnoLix.Objects;
namespace CalmeLio.Client.PelnoLix.ClientComponent
{
    /// <summary>
    /// Signature of the callback that refreshes a segment view for the given TelmerioDES.
    /// </summary>
    public delegate void UpdateSegmentViewDelegate(TelmerioDES telmerioDES);
}
