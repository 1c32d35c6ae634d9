namespace UnityEngine.UI
{
    // UI图集内资源分布模式
    public enum UIAtlasMode
    {
        // 普通方式
        Atlas,

        // 图标
        Icons,

        // 全屏背景
        FullBG,
    }
}
