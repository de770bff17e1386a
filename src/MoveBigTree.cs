public class MoveBigTree : StartMenuHandlerMoneyIsland
{
}
