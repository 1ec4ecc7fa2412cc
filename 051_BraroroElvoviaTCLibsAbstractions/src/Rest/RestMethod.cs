/*
 * HTTP methods; GET and POST are uppercase aliases equal to Get and Post.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public enum RestMethod
    {
        Delete,

        Get,

        Head,

        Options,

        Post,

        Put,

        Trace,

        GET = Get,

        POST = Post
    }
}
