namespace JWTTokenHelper;

public class TokenDecodeContext
{
    public JwtConfig Config { get; set; } = new();
    public string Token { get; set; } = "";
}
