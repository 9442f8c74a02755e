/// <summary>
/// Battle states numbered 0 to 4, with Fighting as the default zero.
/// </summary>
internal enum StateBattle
{
    Fighting = 0,
    OneWaveWin = 1,
    MoveToNextWave = 2,
    Win = 3,
    Loss = 4
}
