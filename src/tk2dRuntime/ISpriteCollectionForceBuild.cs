namespace tk2dRuntime
{
    /// <summary>
    /// Interface for ForceBuild during asset post processing
    /// Not public API.
    /// </summary>
    public interface ISpriteCollectionForceBuild
    {
		/// <summary>
		/// Return true if the asset uses the sprite collection data asset.
		/// </summary>
        bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);

		/// <summary>
		/// Called during asset post processing to force upgrade mesh data after sprite collection data is built
		/// </summary>
        void ForceBuild();
    }
}
