namespace ConceptComTimeSurvey
{
    /// <summary>
    /// Mode in which a production sheet is surveyed.
    /// </summary>
    public enum xn_eTimeSurveyModes
    {
        eSurveyModeProduction
    }
}
