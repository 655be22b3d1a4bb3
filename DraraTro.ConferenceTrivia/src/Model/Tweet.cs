/*
 * Plain data holder for one tweet: its id, author, image address and message text.
 */
using System;

namespace DraraTro.ConferenceTrivia.Model
{
    public class Tweet
    {
        public string Id { get; set; }
        public string Author { get; set; }
        public Uri ImageUrl { get; set; }
        public string Message { get; set; }
    }
}
