/*
 * Declares a three-phase task contract whose before, do and after steps each return an AsyncState
 * value.
 */
namespace AsyncFramework
{
    public interface IAsyncTask
    {
        AsyncState BeforeAsyncTask();

        AsyncState DoAsyncTask();

        AsyncState AfterAsyncTask();
    }

    public enum AsyncState
    {
        BeforeAsync = 0x00000001,
        DoAsync = 0x00000002,
        AfterAsync = 0x00000003,
        Done = 0x00000004
    }
}
