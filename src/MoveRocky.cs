public class MoveRocky : StartMenuHandlerMoneyIsland
{
}
