namespace KinEmote
{
    /// <summary>
    /// The hand's plane: Full is the main plane, Back the plane nearer the body.
    /// </summary>
    public enum HandMode
    {
        Full,
        Back
    }
}
