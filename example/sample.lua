local car = CS.UnityEngine.GameObject('car')
print('cast', CS.LeanTweenType.__CastFrom('easeOutQuad'), CS.TweenAction.__CastFrom(2))
print('wrapped', CS.LuaCallCsList.LuaCallCSharp.Count)
print('error', pcall(CS.LeanTweenType.__CastFrom, 'fast'))
CS.LeanTween.delayedCall(1, function()
    car.name = 'car moved'
    print('after 1 s:', car, CS.UnityEngine.Time.time)
end)
