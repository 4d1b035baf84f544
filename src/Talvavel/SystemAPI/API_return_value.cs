namespace Talvavel.SystemAPI
{
    /// <summary>
    /// Return values of the native system API (API_return_value.h).
    /// </summary>
    public class API_return_value
    {
        /// <summary>
        /// Function return success
        /// </summary>
        public const int API_SUCCESS = 0;
    }
}
