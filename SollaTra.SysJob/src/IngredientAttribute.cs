namespace SollaTra.SysJob
{
    /// <summary>
    /// This is the JobAttributeValuePair class
    /// This class will be used by the Job and Ingredient 
    /// class for the JobList And Ingredient Attributes.
    /// </summary>
    struct IngredientAttribute
    {
        public string Name;
        public string Value;
    }
}
