public class MoveTree6 : StartMenuHandlerMoneyIsland
{
}
