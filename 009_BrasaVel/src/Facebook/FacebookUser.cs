namespace BrasaVel.Facebook
{
    /// <summary>
    /// A Facebook user as the social manager keeps it.
    /// </summary>
    public class FacebookUser
    {
        public string name;
        public string id;
        public string accessToken;
        public string firstName, middleName, lastName;
    }
}
