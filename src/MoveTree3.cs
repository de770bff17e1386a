public class MoveTree3 : StartMenuHandlerMoneyIsland
{
}
