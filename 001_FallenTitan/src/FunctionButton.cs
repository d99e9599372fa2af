public enum FunctionButton
{
	/// <summary>
	/// The button values start at 1, so 0 matches no button.
	/// </summary>
	compareBtn = 1,		// 比较按钮
	decomposeBtn,		// 分解按钮
	equipBtn,			// 装备按钮
	splitBtn,			// 拆分按钮
	useBtn,				// 使用按钮
	loseBtn,			// 丢弃按钮
	putinBtn,			// 放入按钮
	uninstallBtn,		// 卸下按钮
	enhanceBtn,			// 强化按钮
	receiveBtn,			// 领取按钮
	saleBtn,			// 出售
	buyBtn,				// 购买
	unsealBtn,			// 解封
	outBtn,				// 取出
	exchangeBtn,		// 兑换
}
