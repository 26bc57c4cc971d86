// Stand-in for the desk robot: not the device. Listens on 127.0.0.1 at the port given on its
// command line, answers GET and POST on /chat with the text it received in an HTML body, and
// writes each received text to standard output.
using System;
using System.Net;
using System.Text;
using System.Web;

public static class Robot
{
    public static void Main(string[] args)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
        listener.Start();
        Console.WriteLine("Listening on 127.0.0.1:" + args[0]);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string path = context.Request.RawUrl.Split('?')[0];
            if (path != "/chat" || (context.Request.HttpMethod != "GET" && context.Request.HttpMethod != "POST"))
            {
                context.Response.StatusCode = 404;
                context.Response.Close();
                continue;
            }
            int query = context.Request.RawUrl.IndexOf('?');
            string text = HttpUtility.ParseQueryString(query < 0 ? "" : context.Request.RawUrl.Substring(query + 1), Encoding.UTF8)["text"];
            Console.WriteLine(text);
            byte[] body = Encoding.UTF8.GetBytes("<html><body>" + text + "</body></html>");
            context.Response.ContentType = "text/html; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
