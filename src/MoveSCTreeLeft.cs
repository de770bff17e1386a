public class MoveSCTreeLeft : StartMenuHandlerMoneyIsland
{
}
