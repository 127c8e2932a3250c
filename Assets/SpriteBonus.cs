/*
 * The hurry sprite on hurrytext: the same sprite-sheet stepping as IGameCollectBonus.
 */
public class SpriteBonus : IGameCollectBonus {
}
