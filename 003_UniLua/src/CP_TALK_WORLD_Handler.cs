/// <summary>
/// The world channel's messages (sent with a horn) come and go as the other channels' do.
/// </summary>
public class CP_TALK_WORLD_Handler : TP_TALK_LOCAL_Handler
{
}
