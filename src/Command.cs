/// <summary>
/// One server reply: its opcode and the packet that carries its payload.
/// </summary>
internal class Command
{
    public int Opcode { get; private set; }

    public Packet Pack { get; private set; }

    public Command(int opcode, Packet pack)
    {
        Opcode = opcode;
        Pack = pack;
    }
}
