/// <summary>The mail box of the session; made anew on each login.</summary>
public class MailManager
{
}
