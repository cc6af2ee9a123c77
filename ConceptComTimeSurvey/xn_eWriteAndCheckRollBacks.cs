namespace ConceptComTimeSurvey
{
    /// <summary>
    /// When the write-and-check calls roll their changes back.
    /// </summary>
    public enum xn_eWriteAndCheckRollBacks
    {
        eRollBackOnError
    }
}
