// 替身：Solredex CC 客户端 Metro API 服务器的小替身，只有头像上传接口，头像只存在内存中。
using System.Collections.Concurrent;

ConcurrentDictionary<int, byte[]> avatars = new ConcurrentDictionary<int, byte[]>();
WebApplication app = WebApplication.CreateBuilder(args).Build();

app.MapPost("/api/user/{userId}/avatar", async (int userId, HttpRequest request) =>
{
    MemoryStream body = new MemoryStream();
    await request.Body.CopyToAsync(body);
    if (body.Length == 0)
    {
        return Results.Text("{\"Success\":false,\"Message\":\"头像不能为空\"}", "application/json");
    }
    avatars[userId] = body.ToArray();
    Console.WriteLine($"用户 {userId} 上传头像 {body.Length} 字节");
    return Results.Text("{\"Success\":true,\"Message\":\"头像上传成功\"}", "application/json");
});

app.Run();
