namespace SpeedERD
{
    // Full or lite version of the program; the lite version caps the entities (frmRelatiQMain.rSkinType).
    public enum SkinType
    {
        FULL_VERSION,
        LITE_VERSION
    }
}
