namespace MaterialButton.Activities
{
    /// <summary>
    /// Request codes of the activities AActivity itself starts for a result. They lie above the
    /// SETTING_TYPE_CONST values (0 to 21) that the device screens use as request codes, because
    /// their OnActivityResult calls the base first.
    /// </summary>
    public enum RequestCodeEnum
    {
        GET_PASSWORD = 100
    }
}
