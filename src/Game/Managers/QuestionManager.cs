/// <summary>The questionnaires of the session; made anew on each login.</summary>
public class QuestionManager
{
}
