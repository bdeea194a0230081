// Stand-in for the bidding platform's web server: log-in and the session token.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// login: finds the users record whose userName and password equal the parameters (the client
    /// sends the password already hashed) and answers that record, less its password, with a new
    /// accessToken, which is kept in tokens. logoutRest drops the token; setTokenValid answers
    /// "1000" (log-in expired) for a token it does not hold.
    /// </summary>
    public static class UserHandlers
    {
        public static void Register(Server server)
        {
            server.Register(request =>
            {
                JObject user = server.Store.Find("users", "userName", request.Param("userName"));
                if (user == null || DataStore.Text(user, "password") != request.Param("password"))
                {
                    return Reply.Fail("1", "用户名或密码错误");
                }
                string token = Guid.NewGuid().ToString("N");
                server.Store.Add("tokens", new JObject { ["accessToken"] = token, ["userName"] = DataStore.Text(user, "userName") });
                JObject data = (JObject)user.DeepClone();
                data.Remove("password");
                data["accessToken"] = token;
                return Reply.Ok(data);
            }, "login");

            server.Register(request =>
            {
                server.Store.Update("tokens", tokens =>
                {
                    foreach (JObject item in tokens.OfType<JObject>().Where(o => DataStore.Text(o, "accessToken") == request.Token).ToList())
                    {
                        item.Remove();
                    }
                });
                return Reply.Ok(null);
            }, "logoutRest");

            server.Register(request => server.Store.Find("tokens", "accessToken", request.Token) == null
                ? Reply.Fail("1000", "登录已失效")
                : Reply.Ok(null), "setTokenValid");
        }
    }
}
