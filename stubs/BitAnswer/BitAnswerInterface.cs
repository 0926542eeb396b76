// Stand-in for the BitAnswer SDK's BitAnswerInterface: the licensing binding that BitAnswerX86 implements; nothing calls through it.
namespace Com.BitAnswer.Library
{
    public interface BitAnswerInterface
    {
    }
}
