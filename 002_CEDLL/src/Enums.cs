namespace CEDLL
{
    /// <summary>Where CLabel, CCheckBox and CRadioButton place their text or check mark.</summary>
    public enum eContentAlignment { TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

    /// <summary>Border of CLabel, CCheckBox and CRadioButton.</summary>
    public enum eBorderStyle { None, FixedSingle }
}
