namespace ConceptComTimeSurvey
{
    /// <summary>
    /// Kind of production sheet a survey refers to; the component defines the values.
    /// </summary>
    public enum xn_eTimeSurveyProductionSheets
    {
    }
}
