public class MoveSCTreeRight : StartMenuHandlerMoneyIsland
{
}
