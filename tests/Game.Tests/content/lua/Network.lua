Network = { events = {} }

function Network.Start()
  Network.started = true
end

function Network.OnSocket(code, data)
  table.insert(Network.events, { code = code, data = data })
end
